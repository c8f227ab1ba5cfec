/*
 * Estimates pitch by autocorrelation over the newest 500 samples. Each DetectPitch call appends a
 * buffer, trims to 500, scores every lag from kLower to kUpper, and divides the sample rate by the
 * best lag. Results go into a capped history that lastFrequency reads from its newest end.
 */
using UnityEngine;
using System.Collections.Generic;

namespace PitchDetector{
	public class Detector{

		public Detector(){

		}

		int sampleRate, kLowerf, kUpperf;

		public void setSampleRate(int sampleRate){ //Usually 44100 Hz
			this.sampleRate = sampleRate;
			init();
		}

		public void setBoundaries(int kLowerBoundary, int kUpperBoundary){
			kLowerf = kLowerBoundary;
			kUpperf = kUpperBoundary;
			init();
		}

		public float lastFrequency(int index){
			return kArray[kArray.Count-1-index].f0;
		}

		/// <summary>
		/// Turns boundary frequencies into lags by rounding sampleRate/f, so a higher frequency
		/// gives a smaller lag: 1000 Hz at 44100 gives 44.
		/// </summary>
		void init(){ //Calculus for kLower and kUpper
			if(kLowerf > 0 && kUpperf > 0){
				kLower = (int)(((float)sampleRate/kLowerf)+0.5);
				kUpper = (int)(((float)sampleRate/kUpperf)+0.5);
			}
		}

		/// <summary>
		/// Default lags while no boundaries are set; at 44100 Hz they allow about 268.9 to 1837.5
		/// Hz.
		/// </summary>
		int kLower = 24, kUpper = 164;

		public void DetectPitch(float[] samples){

			init();

			List<Result> Rktot = new List<Result>();

			for(int i = 0; i < samples.Length; i++){

				circularBuffer.Add(samples[i]);

			}
			if(circularBuffer.Count > circularBufferMax){
				circularBuffer.RemoveRange(0, circularBuffer.Count - circularBufferMax);
			}
		

			for (int i=kLower;i<=kUpper;i++){ 
				float tmp = 0;
				for (int j=0;j<circularBuffer.Count-i;j++){
					tmp+=circularBuffer[j]*circularBuffer[j+i]; 
				}
				Rktot.Add(new Result(0, tmp)); 
			}
			
			int optLag=Rktot.Count-1;
			float RkMax=Rktot[Rktot.Count-1].value; 
			
			// Scans from the largest lag down and keeps the lag with the largest value, the
			// smallest such lag on a tie.
			for (int i=optLag-1;i>=0;i--){
				if (Rktot[i].value>=RkMax){
					RkMax=Rktot[i].value;
					optLag=i;
				}
			}
			
			// All-zero input scores every lag 0, so the smallest lag wins: 44100/24 = 1837.5 Hz
			// with the defaults.
			int SmplLag = optLag+kLower;
			float f0 = (float)sampleRate/SmplLag;

			AddkArray(f0, circularBuffer[circularBuffer.Count-1]);
			Rktot.Clear();

		}

		const int kArrayMax = 1500;

		bool AddkArray(float f0, float val){

			bool inserted = false;
			if(kArray.Count>0){
				if(kArray.Count > kArrayMax){
					kArray.RemoveAt(0);
				} 
					kArray.Add(new Result(f0,val));
					inserted = true;
			}else{
				kArray.Add(new Result(f0,val));
				inserted = true;
			}
			return inserted;
		}
		
		const int circularBufferMax = 500;
		List<float> circularBuffer = new List<float>();

		List<Result> kArray = new List<Result>();

		class Result{
			public float f0;
			public float value;
			
			public Result(float f0, float value){
				this.f0 = f0;
				this.value = value;
			}
		}

	}

}
