// Stand-in for the Unity engine: audio output, clips, and the one microphone, which records from
// the WAV file named by MICROPHONE_WAV, over and over. No file, no device.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using NAudio.Wave;

namespace UnityEngine{
	public static class AudioSettings{
		public static int outputSampleRate { get { return 44100; } }
	}

	public class AudioClip{
		public int frequency { get; }
		public int samples { get; }
		public float length { get { return samples / (float)frequency; } }

		/// <summary>
		/// What the clip is filled with, at frequency, over and over.
		/// </summary>
		float[] data;

		internal AudioClip(int frequency, int samples, float[] data){
			this.frequency = frequency;
			this.samples = samples;
			this.data = data;
		}

		/// <summary>
		/// The sample at a position counted from the first play, looping included.
		/// </summary>
		internal float Sample(long position){
			return data[position % data.Length];
		}
	}

	public class AudioSource : Component{
		public float volume = 1;
		public AudioClip clip;
		public bool loop;
		public bool mute;

		public bool isPlaying { get; private set; }

		float playTime;

		public void Play(){
			isPlaying = true;
			playTime = Time.time;
		}

		public void Stop(){
			isPlaying = false;
		}

		/// <summary>
		/// The newest samples the source has played at the output rate, in frame time since Play;
		/// zeros before the start, and when stopped, muted or with no clip.
		/// </summary>
		public void GetOutputData(float[] samples, int channel){
			long played = (long)Math.Round((Time.time - playTime) * AudioSettings.outputSampleRate);
			bool sounds = isPlaying && !mute && clip != null;
			for(int i = 0; i < samples.Length; i++){
				long output = played - samples.Length + i;
				long position = sounds ? output * clip.frequency / AudioSettings.outputSampleRate : 0;
				samples[i] = sounds && output >= 0 && (loop || position < clip.samples) ? clip.Sample(position) * volume : 0;
			}
		}
	}

	public static class Microphone{

		static float[] recording;
		static int rate;
		static Stopwatch recordingTime;
		static int clipSamples;

		/// <summary>
		/// Reads channel 0 of MICROPHONE_WAV, with NAudio.
		/// </summary>
		internal static void Launch(){
			recording = null;
			recordingTime = null;
			string path = Environment.GetEnvironmentVariable("MICROPHONE_WAV");
			if(path == null || !File.Exists(path)){
				return;
			}
			using(WaveFileReader reader = new WaveFileReader(path)){
				ISampleProvider provider = reader.ToSampleProvider();
				int channels = provider.WaveFormat.Channels;
				rate = provider.WaveFormat.SampleRate;
				float[] frame = new float[channels];
				List<float> samples = new List<float>();
				while(provider.Read(new Span<float>(frame)) == channels){
					samples.Add(frame[0]);
				}
				recording = samples.ToArray();
			}
		}

		public static string[] devices{
			get{ return recording == null || recording.Length == 0 ? new string[0] : new string[]{ "WAV file microphone" }; }
		}

		/// <summary>
		/// The device records at the file's rate alone.
		/// </summary>
		public static void GetDeviceCaps(string deviceName, out int minFreq, out int maxFreq){
			minFreq = rate;
			maxFreq = rate;
		}

		/// <summary>
		/// A clip of lengthSec seconds at frequency, filled with what the device records; the file
		/// is resampled where frequency is not its rate.
		/// </summary>
		public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency){
			float[] data = recording;
			if(frequency != rate){
				data = new float[(int)((long)recording.Length * frequency / rate)];
				for(int i = 0; i < data.Length; i++){
					data[i] = recording[(long)i * rate / frequency];
				}
			}
			clipSamples = lengthSec * frequency;
			recordingTime = Stopwatch.StartNew();
			return new AudioClip(frequency, clipSamples, data);
		}

		/// <summary>
		/// The position the device writes at in its looping clip. It records in real time, so the
		/// position moves even within one frame; 0 when it is not recording.
		/// </summary>
		public static int GetPosition(string deviceName){
			if(recordingTime == null){
				return 0;
			}
			return (int)((long)(recordingTime.Elapsed.TotalSeconds * rate) % clipSamples);
		}

		public static void End(string deviceName){
			recordingTime = null;
		}
	}
}
