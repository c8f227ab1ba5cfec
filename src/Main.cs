/*
 * Turns microphone input into a tuner display. Each frame Update samples the AudioSource that
 * replays a looping recording, gets a pitch from Detector, folds it into a running average, names
 * the note whose half-semitone window holds that average, and eases a needle toward the raw
 * reading's offset from that note. Start loads saved settings, or writes defaults on a first
 * launch, with Init true so the setting methods copy fields into sliders; with Init false they
 * copy sliders into fields, and HideMenu saves them. Escape saves, then opens a review popup or an
 * ad, whose outcomes end by quitting.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System.Collections;
using PitchDetector;

/// <summary>
/// Fields and UI are kept in step through the Init flag: while it is true, UpdateColor and the
/// Change methods copy the stored fields into their sliders; while it is false, they copy the
/// sliders into the fields. Start and RestoreDefaults raise it only around their own calls.
/// </summary>
public class Main : MonoBehaviour {

	/// <summary>
	/// Number of slots of detectionsMade used as a ring: Update writes one truncated note per frame
	/// and wraps the pointer modulo this value, so with 5 the slots 0 to 4 are reused in turn.
	/// findMode lowers it to maxDetectionsAllowed if it has been set higher.
	/// </summary>
	public int cumulativeDetections = 5; //value to emulate circular-buffer

	/// <summary>
	/// Length of detectionsMade, allocated once in Awake; findMode caps cumulativeDetections at
	/// this value so its loops stay inside the array.
	/// </summary>
	int maxDetectionsAllowed = 50; //prevents too many operations

	/// <summary>
	/// Ratio that sets each note's match window in Update, from reference/1.0293 up to
	/// reference*1.0293; it is close to the 24th root of 2, so the window reaches about half a
	/// semitone each way. For E4 at 329.63 Hz the window is about 320.25 to 339.29 Hz.
	/// </summary>
	float HalfSemitone = 1.0293f;

	/// <summary>
	/// Milliseconds of audio analysed per Update; Start turns it into the sample count of data.
	/// </summary>
	public int pitchTimeInterval = 100; //in ms

	/// <summary>
	/// Pitch estimator fed one buffer per frame; Awake gives it the output sample rate, which it
	/// divides by the winning lag to get hertz.
	/// </summary>
	Detector pitchDetector;
	/// <summary>
	/// Supported recording rates of the chosen microphone, filled by GetMicCaps; maxFreq becomes
	/// the sampling rate passed to Microphone.Start.
	/// </summary>
	int minFreq, maxFreq;
	bool micSelected;

	/// <summary>
	/// Per-frame buffer that GetOutputData fills with the AudioSource's current output on channel
	/// 0; its length is fixed once in Start.
	/// </summary>
	float[] data;
	/// <summary>
	/// Ring of recent notes in whole hertz, read by repetitions and findMode.
	/// </summary>
	int[] detectionsMade;
	/// <summary>
	/// Next slot of detectionsMade to write, kept between 0 and cumulativeDetections minus 1 by the
	/// modulo in Update.
	/// </summary>
	int detectionPointer;
	int currentDetectedNote;
	string currentDetectedNoteName;

	/// <summary>
	/// Raw pitch from the detector for the current frame; MoveNeedle measures the needle angle
	/// against this value, not against the average.
	/// </summary>
	float Frequency;
	/// <summary>
	/// Fractional offset 1 - DetectedNote/Frequency computed in MoveNeedle; positive when the raw
	/// reading is sharp of the matched note, negative when flat.
	/// </summary>
	float FreqDifference;
	/// <summary>
	/// Reference frequency of the last matched note; when no window matches, it keeps the previous
	/// note, which Update then writes into detectionsMade again.
	/// </summary>
	float DetectedNote;
	/// <summary>
	/// Running average that selects the note; zero means it has not been seeded yet, and Update
	/// resets it to the raw reading every SamplesForAveraging frames.
	/// </summary>
	float AvgFrequency;
	/// <summary>
	/// Frame counter starting at 1, so the first average reset happens on the frame where Frames
	/// equals SamplesForAveraging.
	/// </summary>
	int Frames = 1;

	float refValue = 0.1f; //Playing A4 default = 440, we correct with this value

	public float minVolumeDB = -17; //-17 should get rid of a lot of noise

	bool listening = true;
	string Note;

	/// <summary>
	/// Needle object looked up once in Start; Update and MoveNeedle rotate it about Z.
	/// </summary>
	GameObject Needle;
	/// <summary>
	/// Direction flag for the setting methods, true only inside Start's setting blocks and inside
	/// RestoreDefaults.
	/// </summary>
	bool Init;

	//Default parameters.
	public float ErraticFrequencyTolerance = 1.002f;
	/// <summary>
	/// Period in frames after which Update discards the running average and restarts it from the
	/// raw reading; it is a float because it comes from a slider, and it is compared with Frames
	/// through the float remainder.
	/// </summary>
	public float SamplesForAveraging = 3;
	/// <summary>
	/// Multiplier on Time.deltaTime in MoveNeedle's Lerp; larger values move the needle a bigger
	/// share of the way to its target each frame.
	/// </summary>
	public float Smoothing = 1;
	/// <summary>
	/// Selects the pitch table in ChangeTuning: 1 baroque, 2 concert, 3 contemporary; it is read
	/// back from a slider.
	/// </summary>
	public float Tuning = 2;
	private bool FirstTime = false;
	/// <summary>
	/// Launch count kept in PlayerPrefs; on Escape, a count divisible by 3 opens the review popup
	/// unless a review has been recorded.
	/// </summary>
	private int AppStarts;
	/// <summary>
	/// Review answer loaded in Start; only the exact string "Yes" keeps the popup from opening.
	/// </summary>
	private string IsReviewed;
	/// <summary>
	/// Set at the end of Start's microphone setup; until then OnApplicationPause ignores pause and
	/// resume events, so they do not touch a microphone that has not been chosen or started.
	/// </summary>
	private bool MicInititalized = false;
	
	//Customization parameters.
	private float BackgroundRed = 0.29f;
	private float BackgroundGreen = 0.88f;
	private float BackgroundBlue = 1.0f;
	private float SliderRed = 0.29f;
	private float SliderGreen = 0.88f;
	private float SliderBlue = 1.0f;

	/// <summary>
	/// Degrees of needle turn per unit of FreqDifference: a reading 1% sharp gives FreqDifference
	/// of about 0.0099 and a turn of about 12.3 degrees.
	/// </summary>
	const float FreqConst = 1240.6f; //Frequency Difference constant for calculation

	private Quaternion CurrentAngle;
	/// <summary>
	/// Target needle rotation rebuilt by each MoveNeedle call and approached gradually through
	/// Quaternion.Lerp.
	/// </summary>
	private Quaternion NewAngle;

	//Note frequencies, set by ChangeTuning().
	float C0, CSharp0, D0, DSharp0, E0, F0, FSharp0, G0, GSharp0, A0, ASharp0, B0;
	/// <summary>
	/// Reference pitches for octaves 0 to 8, twelve per octave; they are zero until ChangeTuning
	/// assigns a table, and Update tests them in this order, lowest first.
	/// </summary>
	float C1, CSharp1, D1, DSharp1, E1, F1, FSharp1, G1, GSharp1, A1, ASharp1, B1;
	float C2, CSharp2, D2, DSharp2, E2, F2, FSharp2, G2, GSharp2, A2, ASharp2, B2;
	float C3, CSharp3, D3, DSharp3, E3, F3, FSharp3, G3, GSharp3, A3, ASharp3, B3;
	float C4, CSharp4, D4, DSharp4, E4, F4, FSharp4, G4, GSharp4, A4, ASharp4, B4;
	float C5, CSharp5, D5, DSharp5, E5, F5, FSharp5, G5, GSharp5, A5, ASharp5, B5;
	float C6, CSharp6, D6, DSharp6, E6, F6, FSharp6, G6, GSharp6, A6, ASharp6, B6;
	float C7, CSharp7, D7, DSharp7, E7, F7, FSharp7, G7, GSharp7, A7, ASharp7, B7;
	float C8, CSharp8, D8, DSharp8, E8, F8, FSharp8, G8, GSharp8, A8, ASharp8, B8;

	void Awake(){

		// Runs before Start, so the detector and the detection ring exist before any Update. The
		// detector's rate is the audio output rate because Update feeds it samples taken from the
		// AudioSource output, not read directly from the microphone clip.
		pitchDetector = new Detector();
		pitchDetector.setSampleRate(AudioSettings.outputSampleRate);
		detectionsMade = new int[maxDetectionsAllowed];

		//Make sure Review Popup is hidden.
		GameObject.Find("Review").GetComponent<CanvasGroup>().alpha = 0;
		// Turning off raycast blocking keeps the transparent popup from catching pointer events
		// meant for the controls beneath it; Update turns alpha and blocking back on to show it.
		GameObject.Find("Review").GetComponent<CanvasGroup>().blocksRaycasts = false;

	}

	/// <summary>
	/// Restores or creates settings, then sets up the microphone and the analysis buffer; Update
	/// depends on Needle and data being assigned here before its first run.
	/// </summary>
	void Start(){

		// The presence of the Tuning key marks an earlier launch, because both settings saves in
		// this class, here and in HideMenu, write it.
		if(PlayerPrefs.HasKey("Tuning")){
			FirstTime = false;
		} else {
			FirstTime = true;
		}

		//Assign parameters.
		if(FirstTime){
		
			// Init true makes each Change call below copy its default into the matching slider
			// instead of reading the slider.
			Init = true;

			// A first launch counts as start 1, so the review check on Escape first passes on the
			// third launch.
			AppStarts = 1;
			IsReviewed = "No";

			Tuning = 2; //Concert
			// Tuning has to be set before ChangeTuning, which writes it to the slider and then
			// reads the slider back to choose a pitch table.
			ChangeTuning();

			Smoothing = 1; //Smooth
			ChangeNeedleSpeed();

			ErraticFrequencyTolerance = 1.002f;
			ChangeErraticFrequencyTolerance();

			SamplesForAveraging = 3; //3 Samples
			ChangeAveragingSamples();

			BackgroundRed = 0.29f;
			BackgroundGreen = 0.88f;
			BackgroundBlue = 1.0f;
			UpdateColor();

			// All settings are written in one batch so later launches find every key alongside the
			// Tuning marker that selects the loading branch.
			PlayerPrefs.SetInt("AppStarts", AppStarts);
			PlayerPrefs.SetString("IsReviewed", IsReviewed);
			PlayerPrefs.SetFloat("Tuning", Tuning);
			PlayerPrefs.SetFloat("Smoothing", Smoothing);
			PlayerPrefs.SetFloat("ErraticFrequencyTolerance", ErraticFrequencyTolerance);
			PlayerPrefs.SetFloat("SamplesForAveraging", SamplesForAveraging);
			PlayerPrefs.SetFloat("BackgroundRed", BackgroundRed);
			PlayerPrefs.SetFloat("BackgroundGreen", BackgroundGreen);
			PlayerPrefs.SetFloat("BackgroundBlue", BackgroundBlue);
			
			// Flushes the defaults to storage now instead of waiting for the app to quit.
			PlayerPrefs.Save();

			// Cleared so later calls to the setting methods read the sliders into the fields.
			Init = false;
			FirstTime = false;

		} else {

			Init = true;

			// If the key is missing, the field's current value comes back as the default.
			IsReviewed = PlayerPrefs.GetString("IsReviewed", IsReviewed);
	
			// GetFloat without a default returns 0 for a missing key; these keys are written
			// together with Tuning, whose presence chose this branch.
			Tuning = PlayerPrefs.GetFloat("Tuning");
			ChangeTuning();

			Smoothing = PlayerPrefs.GetFloat("Smoothing");
			ChangeNeedleSpeed();

			ErraticFrequencyTolerance = PlayerPrefs.GetFloat("ErraticFrequencyTolerance");
			ChangeErraticFrequencyTolerance();

			SamplesForAveraging = PlayerPrefs.GetFloat("SamplesForAveraging");
			ChangeAveragingSamples();

			// The stored colour is loaded into the fields first, then UpdateColor with Init still
			// true pushes it into the three sliders and the background.
			BackgroundRed = PlayerPrefs.GetFloat("BackgroundRed");
			BackgroundGreen = PlayerPrefs.GetFloat("BackgroundGreen");
			BackgroundBlue = PlayerPrefs.GetFloat("BackgroundBlue");
			UpdateColor();

			Init = false;

			//Show Review Paper.

			AppStarts = PlayerPrefs.GetInt("AppStarts", AppStarts)+1;
			// Each later launch adds one to the stored count, so a stored 2 becomes 3 and the
			// Escape handler then offers the review popup.
			PlayerPrefs.SetInt("AppStarts", AppStarts);

			PlayerPrefs.Save();
		}

		// The first listed device is used; selectedDevice names it in every later Microphone call.
		selectedDevice = Microphone.devices[0].ToString();
		micSelected=true;
		// GetMicCaps must run before setUptMic, because StartMicrophone passes maxFreq as the
		// recording rate.
		GetMicCaps();

		Needle = GameObject.Find("Needle"); //Search for needle component only once at Start
		CurrentAngle = Needle.transform.rotation;

		// Samples per analysis buffer: output rate times the interval in seconds, so 48000 Hz with
		// 100 ms gives 4800 and 44100 Hz gives 4410. The integer product is divided by 1000f and
		// then rounded, not truncated.
		int bufferLen = (int)Mathf.Round(AudioSettings.outputSampleRate*pitchTimeInterval/1000f); //no latencies
		print("Buffer len: " + bufferLen);

		//Refer to Audio Settings Sample Rate
		data = new float[bufferLen];

		// Called only after data exists and maxFreq is known; it starts the recording and the
		// playback that Update samples.
		setUptMic();

		// Set only once the microphone is running, which enables the pause handling in
		// OnApplicationPause.
		MicInititalized = true;

		//Init Unity Ads Like a Boss.
		Advertisement.Initialize("YOUR_GAME_ID");

		//Make Fail aniamtion in order to avoid delayed Start() animation.
		GameObject.Find("Needle").GetComponent<Animation>().Play();
	}

	
	/// <summary>
	/// Stops recording while the app is in the background and starts a fresh recording on return;
	/// settings are saved on pause so they persist even if the app never resumes.
	/// </summary>
	void OnApplicationPause(bool Paused) {

		if(Paused == true && MicInititalized == true) {
			StopMicrophone();
			PlayerPrefs.Save();
		}

		if(Paused == false && MicInititalized == true) {
			StartMicrophone();
		}
	}


	/// <summary>
	/// Plays the "video" placement and leaves the exit to HandleShowResult once the ad reports an
	/// outcome; reached from the Escape key whenever the review popup is not due.
	/// </summary>
	private void ShowAd() {
        ShowOptions options = new ShowOptions();
        options.resultCallback = HandleShowResult;
        Advertisement.Show("video", options);
	}

	/// <summary>
	/// Finished, Skipped and Failed each lead to Application.Quit, so the exit happens whether or
	/// not the ad plays through.
	/// </summary>
	private void HandleShowResult(ShowResult result) {
		if (result == ShowResult.Finished) {
			Application.Quit();
		} else if (result == ShowResult.Skipped) {
			Application.Quit();
		} else if (result == ShowResult.Failed) {
			Application.Quit();
		}
	}

	/// <summary>
	/// Starts CoAcceptedReview; a coroutine is used so the close animation can play out over
	/// several frames before the app leaves.
	/// </summary>
	public void AcceptedReview(){
		StartCoroutine(CoAcceptedReview());
	}


	/// <summary>
	/// Records the positive answer first so it is stored even though the app quits at the end, then
	/// plays the close animation, waits for it, opens the store listing and quits.
	/// </summary>
	IEnumerator CoAcceptedReview(){

		PlayerPrefs.SetString("IsReviewed", "Yes");
		PlayerPrefs.Save();

		GameObject.Find("Review").GetComponent<Animation>().Play("PopUpClose");

		// Yields one frame at a time until the PopUpClose clip stops, so the store listing opens
		// only after the popup has visibly closed.
		while(GameObject.Find("Review").GetComponent<Animation>().IsPlaying("PopUpClose")){
			yield return null;
		}

		Application.OpenURL("market://details?id=com.example.fattuner");
		Application.Quit();
	}



	/// <summary>
	/// Starts CoNotAcceptedReview; no answer is stored, so the popup can open again on a later
	/// launch whose count is divisible by 3.
	/// </summary>
	public void NotAcceptedReview(){
		StartCoroutine(CoNotAcceptedReview());
	}
	
	
	IEnumerator CoNotAcceptedReview(){

		GameObject.Find("Review").GetComponent<Animation>().Play("PopUpClose");

		while(GameObject.Find("Review").GetComponent<Animation>().IsPlaying("PopUpClose")){
			yield return null;
		}

		Application.Quit();
	}
	


	/// <summary>
	/// Per frame: handles Escape, reads and analyses the current audio, updates the average,
	/// matches a note, moves the needle and records the note for findMode. Every UI lookup is by
	/// name through GameObject.Find, so the scene needs objects called Review, Frequency, Note and
	/// Note/Hertz.
	/// </summary>
	void Update(){

		//------------------------------
		// EXIT/AD CODE PREP. //
		//------------------------------
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Saved before either branch, because the review answers and the ad result all end by
			// quitting the app.
			PlayerPrefs.Save();

			//If it's show review time.
			if(AppStarts % 3 == 0 && IsReviewed != "Yes"){

				// Makes the popup visible and clickable, then plays its open animation; no ad is
				// shown on this path.
				GameObject.Find("Review").GetComponent<CanvasGroup>().alpha = 1;
				GameObject.Find("Review").GetComponent<CanvasGroup>().blocksRaycasts = true;
				GameObject.Find("Review").GetComponent<Animation>().Play("PopUp");

			}else{
				//Show add
				ShowAd();
			}
		}
		//---------------------------------
		// EXIT/AD CODE END. //
		//---------------------------------




		GetComponent<AudioSource>().GetOutputData(data, 0);

	   	// data holds the AudioSource output read just above; the detector keeps only its newest
	   	// samples and appends one frequency estimate per call.
	   	pitchDetector.DetectPitch(data);
	   	// Index 0 is the newest estimate. Estimates are the sample rate over a whole lag, so they
	   	// come in steps: at 44100 Hz, lag 100 gives 441 Hz and lag 101 gives about 436.63 Hz.
	   	Frequency = pitchDetector.lastFrequency(0);

	   	// Shows the raw reading with two decimals, such as 441.00 Hz; the final else branch below
	   	// blanks it when no note matches.
	   	GameObject.Find("Frequency").GetComponent<Text>().text = Frequency.ToString("F2")+" Hz";

	   	// Seeds the average with the first reading so the ratio test below compares against a real
	   	// pitch rather than 0.
	   	if(AvgFrequency == 0){
	   		AvgFrequency = Frequency;
	   	}
	   	// A reading that rises or falls from the average by more than the tolerance ratio is only
	   	// logged and kept out of the average. With the default 1.002 and an average of 440 Hz,
	   	// anything above 440.88 Hz or below 439.12 Hz is left out.
	   	if(Frequency/AvgFrequency > ErraticFrequencyTolerance || Frequency/AvgFrequency < 1/ErraticFrequencyTolerance){
	   		//Something is wrong, possibly and octave or noise
	   		print("Erratic Frequency: "+Frequency);
	   	}else{
	   		// Half-weight averaging: each accepted reading pulls the average halfway toward
	   		// itself, so an average of 440 and a reading of 440.8 give 440.4, and older readings
	   		// fade by half each frame.
	   		AvgFrequency = (AvgFrequency+Frequency)/2;
	   	}
	   	
	   	// Windows are tested from C0 upward and the first one holding the average wins.
	   	// Neighbouring windows touch or slightly overlap: C0's upper edge, about 16.829 Hz, lies
	   	// just above C#0's lower edge, about 16.827 Hz, so an average between them is named C.
	   	// Averages below about 15.88 Hz fall through to the final else.
	   	if(AvgFrequency > C0/HalfSemitone && AvgFrequency < C0*HalfSemitone){
	   		DetectedNote = C0;

	   		// Only the letter name is shown; the octave can be told only from the reference
	   		// frequency written to Note/Hertz.
	   		GameObject.Find("Note").GetComponent<Text>().text = "C";
	   		// Reference pitch of the matched note from the current table, written with default
	   		// float formatting, such as 16.35 Hz.
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = C0 + " Hz";
	   		// Called after DetectedNote is set, since MoveNeedle compares that reference with the
	   		// raw Frequency.
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > CSharp0/HalfSemitone && AvgFrequency < CSharp0*HalfSemitone){
	   		DetectedNote = CSharp0;
	   		
	   		GameObject.Find("Note").GetComponent<Text>().text = "C#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = CSharp0 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > D0/HalfSemitone && AvgFrequency < D0*HalfSemitone){
	   		DetectedNote = D0;

	   		GameObject.Find("Note").GetComponent<Text>().text = "D";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = D0 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > DSharp0/HalfSemitone && AvgFrequency < DSharp0*HalfSemitone){
	   		DetectedNote = DSharp0;
	   		
	   		GameObject.Find("Note").GetComponent<Text>().text = "D#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = DSharp0 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if( AvgFrequency > E0/HalfSemitone && AvgFrequency < E0*HalfSemitone){
	   		DetectedNote = E0;

	   		GameObject.Find("Note").GetComponent<Text>().text = "E";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = E0 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > F0/HalfSemitone && AvgFrequency < F0*HalfSemitone){
	   		DetectedNote = F0;
	   		
	   		GameObject.Find("Note").GetComponent<Text>().text = "F";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = F0 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > FSharp0/HalfSemitone && AvgFrequency < FSharp0*HalfSemitone){
	   		DetectedNote = FSharp0;

	   		GameObject.Find("Note").GetComponent<Text>().text = "F#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = FSharp0 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > G0/HalfSemitone && AvgFrequency < G0*HalfSemitone){
	   		DetectedNote = G0;
	   		
	   		GameObject.Find("Note").GetComponent<Text>().text = "G";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = G0 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > GSharp0/HalfSemitone && AvgFrequency < GSharp0*HalfSemitone){
	   		DetectedNote = GSharp0;
	   		
	   		GameObject.Find("Note").GetComponent<Text>().text = "G#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = GSharp0 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > A0/HalfSemitone && AvgFrequency < A0*HalfSemitone){
	   		// A0 at 27.5 Hz in the concert table covers averages of about 26.72 to 28.31 Hz.
	   		DetectedNote = A0;

	   		GameObject.Find("Note").GetComponent<Text>().text = "A";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = A0 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > ASharp0/HalfSemitone && AvgFrequency < ASharp0*HalfSemitone){
	   		DetectedNote = ASharp0;

	   		GameObject.Find("Note").GetComponent<Text>().text = "A#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = ASharp0 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > B0/HalfSemitone && AvgFrequency < B0*HalfSemitone){
	   		DetectedNote = B0;

	   		GameObject.Find("Note").GetComponent<Text>().text = "B";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = B0 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > C1/HalfSemitone && AvgFrequency < C1*HalfSemitone){
	   		DetectedNote = C1;
	   		
	   		GameObject.Find("Note").GetComponent<Text>().text = "C";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = C1 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > CSharp1/HalfSemitone && AvgFrequency < CSharp1*HalfSemitone){
	   		DetectedNote = CSharp1;

	   		GameObject.Find("Note").GetComponent<Text>().text = "C#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = CSharp1 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > D1/HalfSemitone && AvgFrequency < D1*HalfSemitone){
	   		DetectedNote = D1;

	   		GameObject.Find("Note").GetComponent<Text>().text = "D";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = D1 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > DSharp1/HalfSemitone && AvgFrequency < DSharp1*HalfSemitone){
	   		DetectedNote = DSharp1;
	   		
	   		GameObject.Find("Note").GetComponent<Text>().text = "D#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = DSharp1 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if( AvgFrequency > E1/HalfSemitone && AvgFrequency < E1*HalfSemitone){
	   		DetectedNote = E1;

	   		GameObject.Find("Note").GetComponent<Text>().text = "E";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = E1 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > F1/HalfSemitone && AvgFrequency < F1*HalfSemitone){
	   		DetectedNote = F1;

	   		GameObject.Find("Note").GetComponent<Text>().text = "F";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = F1 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > FSharp1/HalfSemitone && AvgFrequency < FSharp1*HalfSemitone){
	   		DetectedNote = FSharp1;
	   		
	   		GameObject.Find("Note").GetComponent<Text>().text = "F#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = FSharp1 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > G1/HalfSemitone && AvgFrequency < G1*HalfSemitone){
	   		DetectedNote = G1;
	   		
	   		GameObject.Find("Note").GetComponent<Text>().text = "G";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = G1 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > GSharp1/HalfSemitone && AvgFrequency < GSharp1*HalfSemitone){
	   		DetectedNote = GSharp1;

	   		GameObject.Find("Note").GetComponent<Text>().text = "G#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = GSharp1 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > A1/HalfSemitone && AvgFrequency < A1*HalfSemitone){
	   		DetectedNote = A1;

	   		GameObject.Find("Note").GetComponent<Text>().text = "A";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = A1 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > ASharp1/HalfSemitone && AvgFrequency < ASharp1*HalfSemitone){
	   		DetectedNote = ASharp1;
	   		
	   		GameObject.Find("Note").GetComponent<Text>().text = "A#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = ASharp1 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > B1/HalfSemitone && AvgFrequency < B1*HalfSemitone){
	   		DetectedNote = B1;
	   		GameObject.Find("Note").GetComponent<Text>().text = "B";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = B1 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > C2/HalfSemitone && AvgFrequency < C2*HalfSemitone){
	   		// C2 at 65.41 Hz covers about 63.55 to 67.33 Hz; each octave's references are double
	   		// the one below, so the windows double in width too.
	   		DetectedNote = C2;

	   		GameObject.Find("Note").GetComponent<Text>().text = "C";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = C2 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > CSharp2/HalfSemitone && AvgFrequency < CSharp2*HalfSemitone){
	   		DetectedNote = CSharp2;

	   		GameObject.Find("Note").GetComponent<Text>().text = "C#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = CSharp2 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > D2/HalfSemitone && AvgFrequency < D2*HalfSemitone){
	   		DetectedNote = D2;

	   		GameObject.Find("Note").GetComponent<Text>().text = "D";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = D2 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > DSharp2/HalfSemitone && AvgFrequency < DSharp2*HalfSemitone){
	   		DetectedNote = DSharp2;
	   		
	   		GameObject.Find("Note").GetComponent<Text>().text = "D#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = DSharp2 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if( AvgFrequency > E2/HalfSemitone && AvgFrequency < E2*HalfSemitone){
	   		// E2 at 82.41 Hz covers about 80.06 to 84.83 Hz.
	   		DetectedNote = E2;

	   		GameObject.Find("Note").GetComponent<Text>().text = "E";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = E2 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > F2/HalfSemitone && AvgFrequency < F2*HalfSemitone){
	   		DetectedNote = F2;

	   		GameObject.Find("Note").GetComponent<Text>().text = "F";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = F2 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > FSharp2/HalfSemitone && AvgFrequency < FSharp2*HalfSemitone){
	   		DetectedNote = FSharp2;
	   		
	   		GameObject.Find("Note").GetComponent<Text>().text = "F#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = FSharp2 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > G2/HalfSemitone && AvgFrequency < G2*HalfSemitone){
	   		DetectedNote = G2;
	   		
	   		GameObject.Find("Note").GetComponent<Text>().text = "G";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = G2 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > GSharp2/HalfSemitone && AvgFrequency < GSharp2*HalfSemitone){
	   		DetectedNote = GSharp2;

	   		GameObject.Find("Note").GetComponent<Text>().text = "G#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = GSharp2 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > A2/HalfSemitone && AvgFrequency < A2*HalfSemitone){
	   		DetectedNote = A2;

	   		GameObject.Find("Note").GetComponent<Text>().text = "A";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = A2 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > ASharp2/HalfSemitone && AvgFrequency < ASharp2*HalfSemitone){
	   		DetectedNote = ASharp2;
	   		
	   		GameObject.Find("Note").GetComponent<Text>().text = "A#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = ASharp2 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > B2/HalfSemitone && AvgFrequency < B2*HalfSemitone){
	   		DetectedNote = B2;

	   		GameObject.Find("Note").GetComponent<Text>().text = "B";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = B2 + " Hz";
	   		MoveNeedle();
	   	}
	   		else if(AvgFrequency > C3/HalfSemitone && AvgFrequency < C3*HalfSemitone){
	   		DetectedNote = C3;
	   		
	   		GameObject.Find("Note").GetComponent<Text>().text = "C";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = C3 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > CSharp3/HalfSemitone && AvgFrequency < CSharp3*HalfSemitone){
	   		DetectedNote = CSharp3;

	   		GameObject.Find("Note").GetComponent<Text>().text = "C#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = CSharp3 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > D3/HalfSemitone && AvgFrequency < D3*HalfSemitone){
	   		DetectedNote = D3;

	   		GameObject.Find("Note").GetComponent<Text>().text = "D";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = D3 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > DSharp3/HalfSemitone && AvgFrequency < DSharp3*HalfSemitone){
	   		DetectedNote = DSharp3;
	   		
	   		GameObject.Find("Note").GetComponent<Text>().text = "D#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = DSharp3 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if( AvgFrequency > E3/HalfSemitone && AvgFrequency < E3*HalfSemitone){
	   		DetectedNote = E3;

	   		GameObject.Find("Note").GetComponent<Text>().text = "E";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = E3 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > F3/HalfSemitone && AvgFrequency < F3*HalfSemitone){
	   		DetectedNote = F3;

	   		GameObject.Find("Note").GetComponent<Text>().text = "F";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = F3 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > FSharp3/HalfSemitone && AvgFrequency < FSharp3*HalfSemitone){
	   		DetectedNote = FSharp3;
	   		
	   		GameObject.Find("Note").GetComponent<Text>().text = "F#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = FSharp3 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > G3/HalfSemitone && AvgFrequency < G3*HalfSemitone){
	   		DetectedNote = G3;
	   		
	   		GameObject.Find("Note").GetComponent<Text>().text = "G";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = G3 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > GSharp3/HalfSemitone && AvgFrequency < GSharp3*HalfSemitone){
	   		DetectedNote = GSharp3;

	   		GameObject.Find("Note").GetComponent<Text>().text = "G#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = GSharp3 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > A3/HalfSemitone && AvgFrequency < A3*HalfSemitone){
	   		DetectedNote = A3;

	   		GameObject.Find("Note").GetComponent<Text>().text = "A";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = A3 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > ASharp3/HalfSemitone && AvgFrequency < ASharp3*HalfSemitone){
	   		DetectedNote = ASharp3;
	   		
	   		GameObject.Find("Note").GetComponent<Text>().text = "A#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = ASharp3 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > B3/HalfSemitone && AvgFrequency < B3*HalfSemitone){
	   		DetectedNote = B3;
	   		GameObject.Find("Note").GetComponent<Text>().text = "B";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = B3 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > C4/HalfSemitone && AvgFrequency < C4*HalfSemitone){
	   		// C4 at 261.63 Hz covers about 254.18 to 269.30 Hz.
	   		DetectedNote = C4;

	   		GameObject.Find("Note").GetComponent<Text>().text = "C";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = C4 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > CSharp4/HalfSemitone && AvgFrequency < CSharp4*HalfSemitone){
	   		DetectedNote = CSharp4;

	   		GameObject.Find("Note").GetComponent<Text>().text = "C#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = CSharp4 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > D4/HalfSemitone && AvgFrequency < D4*HalfSemitone){
	   		DetectedNote = D4;

	   		GameObject.Find("Note").GetComponent<Text>().text = "D";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = D4 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > DSharp4/HalfSemitone && AvgFrequency < DSharp4*HalfSemitone){
	   		DetectedNote = DSharp4;
	   		
	   		GameObject.Find("Note").GetComponent<Text>().text = "D#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = DSharp4 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if( AvgFrequency > E4/HalfSemitone && AvgFrequency < E4*HalfSemitone){
	   		DetectedNote = E4;

	   		GameObject.Find("Note").GetComponent<Text>().text = "E";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = E4 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > F4/HalfSemitone && AvgFrequency < F4*HalfSemitone){
	   		DetectedNote = F4;

	   		GameObject.Find("Note").GetComponent<Text>().text = "F";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = F4 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > FSharp4/HalfSemitone && AvgFrequency < FSharp4*HalfSemitone){
	   		DetectedNote = FSharp4;
	   		
	   		GameObject.Find("Note").GetComponent<Text>().text = "F#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = FSharp4 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > G4/HalfSemitone && AvgFrequency < G4*HalfSemitone){
	   		DetectedNote = G4;
	   		
	   		GameObject.Find("Note").GetComponent<Text>().text = "G";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = G4 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > GSharp4/HalfSemitone && AvgFrequency < GSharp4*HalfSemitone){
	   		DetectedNote = GSharp4;

	   		GameObject.Find("Note").GetComponent<Text>().text = "G#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = GSharp4 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > A4/HalfSemitone && AvgFrequency < A4*HalfSemitone){
	   		// A4 matches averages between about 427.47 and 452.89 Hz in concert tuning; with the
	   		// baroque table A4 is 432 Hz and its window moves to about 419.70 to 444.66 Hz.
	   		DetectedNote = A4;

	   		GameObject.Find("Note").GetComponent<Text>().text = "A";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = A4 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > ASharp4/HalfSemitone && AvgFrequency < ASharp4*HalfSemitone){
	   		DetectedNote = ASharp4;
	   		
	   		GameObject.Find("Note").GetComponent<Text>().text = "A#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = ASharp4 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > B4/HalfSemitone && AvgFrequency < B4*HalfSemitone){
	   		DetectedNote = B4;
	   		GameObject.Find("Note").GetComponent<Text>().text = "B";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = B4 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > C5/HalfSemitone && AvgFrequency < C5*HalfSemitone){
	   		// C5 at 523.25 Hz covers about 508.36 to 538.58 Hz.
	   		DetectedNote = C5;

	   		GameObject.Find("Note").GetComponent<Text>().text = "C";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = C5 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > CSharp5/HalfSemitone && AvgFrequency < CSharp5*HalfSemitone){
	   		DetectedNote = CSharp5;

	   		GameObject.Find("Note").GetComponent<Text>().text = "C#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = CSharp5 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > D5/HalfSemitone && AvgFrequency < D5*HalfSemitone){
	   		DetectedNote = D5;

	   		GameObject.Find("Note").GetComponent<Text>().text = "D";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = D5 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > DSharp5/HalfSemitone && AvgFrequency < DSharp5*HalfSemitone){
	   		DetectedNote = DSharp5;
	   		
	   		GameObject.Find("Note").GetComponent<Text>().text = "D#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = DSharp5 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if( AvgFrequency > E5/HalfSemitone && AvgFrequency < E5*HalfSemitone){
	   		DetectedNote = E5;

	   		GameObject.Find("Note").GetComponent<Text>().text = "E";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = E5 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > F5/HalfSemitone && AvgFrequency < F5*HalfSemitone){
	   		DetectedNote = F5;

	   		GameObject.Find("Note").GetComponent<Text>().text = "F";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = F5 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > FSharp5/HalfSemitone && AvgFrequency < FSharp5*HalfSemitone){
	   		DetectedNote = FSharp5;
	   		
	   		GameObject.Find("Note").GetComponent<Text>().text = "F#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = FSharp5 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > G5/HalfSemitone && AvgFrequency < G5*HalfSemitone){
	   		DetectedNote = G5;
	   		
	   		GameObject.Find("Note").GetComponent<Text>().text = "G";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = G5 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > GSharp5/HalfSemitone && AvgFrequency < GSharp5*HalfSemitone){
	   		DetectedNote = GSharp5;

	   		GameObject.Find("Note").GetComponent<Text>().text = "G#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = GSharp5 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > A5/HalfSemitone && AvgFrequency < A5*HalfSemitone){
	   		DetectedNote = A5;

	   		GameObject.Find("Note").GetComponent<Text>().text = "A";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = A5 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > ASharp5/HalfSemitone && AvgFrequency < ASharp5*HalfSemitone){
	   		DetectedNote = ASharp5;
	   		
	   		GameObject.Find("Note").GetComponent<Text>().text = "A#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = ASharp5 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > B5/HalfSemitone && AvgFrequency < B5*HalfSemitone){
	   		DetectedNote = B5;
	   		GameObject.Find("Note").GetComponent<Text>().text = "B";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = B5 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > C6/HalfSemitone && AvgFrequency < C6*HalfSemitone){
	   		// C6 at 1046.5 Hz covers about 1016.71 to 1077.16 Hz.
	   		DetectedNote = C6;

	   		GameObject.Find("Note").GetComponent<Text>().text = "C";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = C6 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > CSharp6/HalfSemitone && AvgFrequency < CSharp6*HalfSemitone){
	   		DetectedNote = CSharp6;

	   		GameObject.Find("Note").GetComponent<Text>().text = "C#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = CSharp6 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > D6/HalfSemitone && AvgFrequency < D6*HalfSemitone){
	   		DetectedNote = D6;

	   		GameObject.Find("Note").GetComponent<Text>().text = "D";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = D6 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > DSharp6/HalfSemitone && AvgFrequency < DSharp6*HalfSemitone){
	   		DetectedNote = DSharp6;
	   		
	   		GameObject.Find("Note").GetComponent<Text>().text = "D#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = DSharp6 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if( AvgFrequency > E6/HalfSemitone && AvgFrequency < E6*HalfSemitone){
	   		DetectedNote = E6;

	   		GameObject.Find("Note").GetComponent<Text>().text = "E";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = E6 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > F6/HalfSemitone && AvgFrequency < F6*HalfSemitone){
	   		DetectedNote = F6;

	   		GameObject.Find("Note").GetComponent<Text>().text = "F";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = F6 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > FSharp6/HalfSemitone && AvgFrequency < FSharp6*HalfSemitone){
	   		DetectedNote = FSharp6;
	   		
	   		GameObject.Find("Note").GetComponent<Text>().text = "F#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = FSharp6 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > G6/HalfSemitone && AvgFrequency < G6*HalfSemitone){
	   		DetectedNote = G6;
	   		
	   		GameObject.Find("Note").GetComponent<Text>().text = "G";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = G6 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > GSharp6/HalfSemitone && AvgFrequency < GSharp6*HalfSemitone){
	   		DetectedNote = GSharp6;

	   		GameObject.Find("Note").GetComponent<Text>().text = "G#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = GSharp6 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > A6/HalfSemitone && AvgFrequency < A6*HalfSemitone){
	   		DetectedNote = A6;

	   		GameObject.Find("Note").GetComponent<Text>().text = "A";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = A6 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > ASharp6/HalfSemitone && AvgFrequency < ASharp6*HalfSemitone){
	   		DetectedNote = ASharp6;
	   		
	   		GameObject.Find("Note").GetComponent<Text>().text = "A#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = ASharp6 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > B6/HalfSemitone && AvgFrequency < B6*HalfSemitone){
	   		DetectedNote = B6;
	   		GameObject.Find("Note").GetComponent<Text>().text = "B";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = B6 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > C7/HalfSemitone && AvgFrequency < C7*HalfSemitone){
	   		DetectedNote = C7;

	   		GameObject.Find("Note").GetComponent<Text>().text = "C";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = C7 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > CSharp7/HalfSemitone && AvgFrequency < CSharp7*HalfSemitone){
	   		DetectedNote = CSharp7;

	   		GameObject.Find("Note").GetComponent<Text>().text = "C#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = CSharp7 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > D7/HalfSemitone && AvgFrequency < D7*HalfSemitone){
	   		DetectedNote = D7;

	   		GameObject.Find("Note").GetComponent<Text>().text = "D";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = D7 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > DSharp7/HalfSemitone && AvgFrequency < DSharp7*HalfSemitone){
	   		DetectedNote = DSharp7;
	   		
	   		GameObject.Find("Note").GetComponent<Text>().text = "D#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = DSharp7 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if( AvgFrequency > E7/HalfSemitone && AvgFrequency < E7*HalfSemitone){
	   		DetectedNote = E7;

	   		GameObject.Find("Note").GetComponent<Text>().text = "E";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = E7 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > F7/HalfSemitone && AvgFrequency < F7*HalfSemitone){
	   		DetectedNote = F7;

	   		GameObject.Find("Note").GetComponent<Text>().text = "F";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = F7 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > FSharp7/HalfSemitone && AvgFrequency < FSharp7*HalfSemitone){
	   		DetectedNote = FSharp7;
	   		
	   		GameObject.Find("Note").GetComponent<Text>().text = "F#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = FSharp7 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > G7/HalfSemitone && AvgFrequency < G7*HalfSemitone){
	   		DetectedNote = G7;
	   		
	   		GameObject.Find("Note").GetComponent<Text>().text = "G";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = G7 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > GSharp7/HalfSemitone && AvgFrequency < GSharp7*HalfSemitone){
	   		DetectedNote = GSharp7;

	   		GameObject.Find("Note").GetComponent<Text>().text = "G#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = GSharp7 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > A7/HalfSemitone && AvgFrequency < A7*HalfSemitone){
	   		DetectedNote = A7;

	   		GameObject.Find("Note").GetComponent<Text>().text = "A";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = A7 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > ASharp7/HalfSemitone && AvgFrequency < ASharp7*HalfSemitone){
	   		DetectedNote = ASharp7;
	   		
	   		GameObject.Find("Note").GetComponent<Text>().text = "A#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = ASharp7 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > B7/HalfSemitone && AvgFrequency < B7*HalfSemitone){
	   		DetectedNote = B7;
	   		GameObject.Find("Note").GetComponent<Text>().text = "B";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = B7 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > C8/HalfSemitone && AvgFrequency < C8*HalfSemitone){
	   		// C8 at 4186.01 Hz covers about 4066.85 to 4308.66 Hz.
	   		DetectedNote = C8;

	   		GameObject.Find("Note").GetComponent<Text>().text = "C";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = C8 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > CSharp8/HalfSemitone && AvgFrequency < CSharp8*HalfSemitone){
	   		DetectedNote = CSharp8;

	   		GameObject.Find("Note").GetComponent<Text>().text = "C#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = CSharp8 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > D8/HalfSemitone && AvgFrequency < D8*HalfSemitone){
	   		DetectedNote = D8;

	   		GameObject.Find("Note").GetComponent<Text>().text = "D";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = D8 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > DSharp8/HalfSemitone && AvgFrequency < DSharp8*HalfSemitone){
	   		DetectedNote = DSharp8;
	   		
	   		GameObject.Find("Note").GetComponent<Text>().text = "D#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = DSharp8 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if( AvgFrequency > E8/HalfSemitone && AvgFrequency < E8*HalfSemitone){
	   		DetectedNote = E8;

	   		GameObject.Find("Note").GetComponent<Text>().text = "E";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = E8 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > F8/HalfSemitone && AvgFrequency < F8*HalfSemitone){
	   		DetectedNote = F8;

	   		GameObject.Find("Note").GetComponent<Text>().text = "F";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = F8 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > FSharp8/HalfSemitone && AvgFrequency < FSharp8*HalfSemitone){
	   		DetectedNote = FSharp8;
	   		
	   		GameObject.Find("Note").GetComponent<Text>().text = "F#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = FSharp8 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > G8/HalfSemitone && AvgFrequency < G8*HalfSemitone){
	   		DetectedNote = G8;
	   		
	   		GameObject.Find("Note").GetComponent<Text>().text = "G";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = G8 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > GSharp8/HalfSemitone && AvgFrequency < GSharp8*HalfSemitone){
	   		DetectedNote = GSharp8;

	   		GameObject.Find("Note").GetComponent<Text>().text = "G#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = GSharp8 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > A8/HalfSemitone && AvgFrequency < A8*HalfSemitone){
	   		DetectedNote = A8;

	   		GameObject.Find("Note").GetComponent<Text>().text = "A";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = A8 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > ASharp8/HalfSemitone && AvgFrequency < ASharp8*HalfSemitone){
	   		DetectedNote = ASharp8;
	   		
	   		GameObject.Find("Note").GetComponent<Text>().text = "A#";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = ASharp8 + " Hz";
	   		MoveNeedle();
	   	}
	   	else if(AvgFrequency > B8/HalfSemitone && AvgFrequency < B8*HalfSemitone){
	   		// B8 is the last window, reaching up to about 8133.66 Hz in concert tuning; any higher
	   		// average falls through to the else branch.
	   		DetectedNote = B8;
	   		GameObject.Find("Note").GetComponent<Text>().text = "B";
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = B8 + " Hz";
	   		MoveNeedle();
	   	}else{
			// Reached when no window holds the average: below about 15.88 Hz, above about 8133.66
			// Hz, or for any average while every note field is still 0. The three labels are
			// blanked and the needle snaps to zero with no smoothing, while DetectedNote keeps its
			// previous value.
			GameObject.Find("Note").GetComponent<Text>().text = string.Empty;
	   		GameObject.Find("Note/Hertz").GetComponent<Text>().text = string.Empty;
	   		GameObject.Find("Frequency").GetComponent<Text>().text = string.Empty;
	   		Needle.transform.rotation = Quaternion.Euler(0, 0, 0);
	   	}
	   	// The frame's note in whole hertz, for findMode.
	   	detectionsMade[detectionPointer] = (int)DetectedNote;
	   	// Wraps modulo cumulativeDetections, so with 5 the pointer cycles 0, 1, 2, 3, 4, 0; the
	   	// cast in the line above stores 466.16 Hz as 466.
	   	detectionPointer = (detectionPointer+1) % cumulativeDetections;
	   	// Every SamplesForAveraging frames the average restarts from the raw reading, after this
	   	// frame's note has already been chosen. With 3, frames 3, 6 and 9 reset it; because the
	   	// test uses the float remainder, a setting such as 2.5 resets only on frames 5, 10 and so
	   	// on.
	   	if(Frames % SamplesForAveraging == 0){
	   		AvgFrequency = Frequency;
	   	}
	   	// Counted after the reset test, so the first test sees Frames equal to 1.
	   	Frames++;
	}
	
	/// <summary>
	/// Turns the needle toward an angle proportional to how far the raw reading lies from the
	/// matched note, easing rather than jumping. It relies on the caller having set DetectedNote
	/// for this frame.
	/// </summary>
	void MoveNeedle(){

		//Angle
	   	FreqDifference = 1-DetectedNote/Frequency;

	   	// With note 440 and reading 441, FreqDifference is about 0.00227 and the target about
	   	// -2.81 degrees; a reading of 436.63 gives about -0.00771 and +9.56 degrees. Sharp
	   	// readings thus go to negative Z angles and flat ones to positive, and a reading half a
	   	// semitone sharp aims at about -35.3 degrees.
	   	NewAngle = Quaternion.Euler(0,0,-FreqDifference*FreqConst);
	   	// Lerps from the live rotation by Time.deltaTime*Smoothing, a fraction Unity clamps to
	   	// 0..1. At 60 frames per second with Smoothing 1, each frame closes about 1.7% of the
	   	// remaining gap; a product of 1 or more snaps straight to the target.
	   	Needle.transform.rotation = Quaternion.Lerp(Needle.transform.rotation, NewAngle, Time.deltaTime*Smoothing);
	}


	/// <summary>
	/// Prepares the AudioSource to replay the microphone recording, then starts it; the output of
	/// this source is what Update analyses every frame.
	/// </summary>
	void setUptMic(){

		GetComponent<AudioSource>().volume = 1f;

		// Clears any previous clip before StartMicrophone assigns the recording clip.
		GetComponent<AudioSource>().clip = null;  // Just to make sure.
		
		// Looping keeps playback running past the clip's end, matching the looping ten-second
		// recording.
		GetComponent<AudioSource>().loop = true; // Set the AudioClip to loop
		GetComponent<AudioSource>().mute = false; // Mute the sound
		StartMicrophone();
	}

	/// <summary>
	/// Name of the microphone device, set once in Start and passed to every Microphone call in this
	/// class.
	/// </summary>
	public string selectedDevice
	{
	
		get; 
		private set;
	
	}

	/// <summary>
	/// Reads the device's supported sampling range into minFreq and maxFreq before any recording
	/// starts.
	/// </summary>
	public void GetMicCaps(){
	    Microphone.GetDeviceCaps(selectedDevice, out minFreq, out maxFreq);//Gets the frequency of the device
	    // Unity reports 0 for both when the device accepts any rate; the recording rate then
	    // becomes 44100 Hz.
	    if((minFreq + maxFreq) == 0){
	    	maxFreq = 44100;
	    }
	}


	/// <summary>
	/// Starts a looping ten-second recording at maxFreq, makes it the source's clip, waits until
	/// the device has written samples, then plays it. Called from setUptMic at start-up and from
	/// OnApplicationPause on resume.
	/// </summary>
	public void StartMicrophone(){

	    GetComponent<AudioSource>().clip = Microphone.Start(selectedDevice, true, 10, maxFreq);
	    // Spins on the main thread until the recording position passes 0, so playback does not
	    // begin before any audio has been captured.
	    while (Microphone.GetPosition(selectedDevice) <= 0) {}

	    GetComponent<AudioSource>().Play(); // Play the audio source!
	}

	/// <summary>
	/// Stops playback before ending the recording that feeds it; called when the app is paused.
	/// </summary>
	public void StopMicrophone(){
	    GetComponent<AudioSource>().Stop(); // Stop the audio source!
	    Microphone.End(selectedDevice);
	}

	//Aux function to count repetition of a value
	int repetitions(int element){
		// Counts how many of the first cumulativeDetections slots hold the same value as slot
		// element, that slot included, so the count is at least 1.
		int times = 0;
		int value = detectionsMade[element];
		for(int i = 0; i < cumulativeDetections; i++){
			if(detectionsMade[i] == value)
				times = times + 1;
		}
		return times;
	}

	/// <summary>
	/// Returns the most frequent whole-hertz note in the ring. Each slot's count comes from
	/// repetitions, so the work grows with the square of the window size. Only a strictly higher
	/// count replaces the best, so on a tie the value in the lowest slot wins: with slots 440, 466,
	/// 440, 466, 0 the answer is 440.
	/// </summary>
	public int findMode(){
		// Clamping rewrites the field itself, so the modulus Update uses for the pointer shrinks
		// too from then on.
		cumulativeDetections = cumulativeDetections >= maxDetectionsAllowed ? maxDetectionsAllowed: cumulativeDetections;
		int currRep = 0, higherRep = 0; //currRep is the times a value was repeated
		int mode = 0;
		for(int i = 0; i < cumulativeDetections; i++){
			currRep = repetitions(i);
			if(currRep > higherRep){
				higherRep = currRep;
				mode = detectionsMade[i];
			}
		}
		return mode;
	}


	//Update background color.
	public void UpdateColor(){

		//If its the first time.
		if(Init){
			// Stored colour to sliders and background: used while Init is true so the sliders open
			// at the saved colour. The three-argument Color keeps the background fully opaque.
			Image bgColor = GameObject.Find("Canvas/Background").GetComponent<Image>();
			//Set the silders to last slideposition.
			GameObject.Find("SliderRed").GetComponent<Slider>().value = BackgroundRed;

			GameObject.Find("SliderGreen").GetComponent<Slider>().value = BackgroundGreen;

			GameObject.Find("SliderBlue").GetComponent<Slider>().value = BackgroundBlue;

			//Set the UI backdropcolor to last slideposition
			bgColor.color = new Color(BackgroundRed, BackgroundGreen, BackgroundBlue);
		}else{
			// Slider values become the stored colour, which HideMenu later saves, and the
			// background is repainted with it.
			Image bgColor = GameObject.Find("Canvas/Background").GetComponent<Image>();
			//Set the slider values;
			BackgroundRed = GameObject.Find("SliderRed").GetComponent<Slider>().value;
			BackgroundGreen = GameObject.Find("SliderGreen").GetComponent<Slider>().value;
			BackgroundBlue = GameObject.Find("SliderBlue").GetComponent<Slider>().value;
			//Set the UI backdropcolor
			bgColor.color = new Color(BackgroundRed, BackgroundGreen, BackgroundBlue);
		}
	}

	/// <summary>
	/// Plays the animations that swap the main view out and the options panel in; no setting
	/// changes here.
	/// </summary>
	public void ShowMenu(){
		GameObject.Find("Canvas/Main").GetComponent<Animation>().Play("MainOut");
		GameObject.Find("Canvas/Options").GetComponent<Animation>().Play("MenuIn");
	}

	/// <summary>
	/// Swaps back to the main view and persists the current settings; the launch count and the
	/// review answer are not written here.
	/// </summary>
	public void HideMenu(){
		GameObject.Find("Canvas/Main").GetComponent<Animation>().Play("MainIn");
		GameObject.Find("Canvas/Options").GetComponent<Animation>().Play("MenuOut");

		// Slider changes reach PlayerPrefs only through these SetFloat calls, so settings changed
		// in the panel are stored when it closes.
		PlayerPrefs.SetFloat("Tuning", Tuning);
		PlayerPrefs.SetFloat("Smoothing", Smoothing);
		PlayerPrefs.SetFloat("ErraticFrequencyTolerance", ErraticFrequencyTolerance);
		PlayerPrefs.SetFloat("SamplesForAveraging", SamplesForAveraging);
		PlayerPrefs.SetFloat("BackgroundRed", BackgroundRed);
		PlayerPrefs.SetFloat("BackgroundGreen", BackgroundGreen);
		PlayerPrefs.SetFloat("BackgroundBlue", BackgroundBlue);

		PlayerPrefs.Save();
	}

	/// <summary>
	/// With Init true, copies Smoothing into its slider; otherwise reads the slider into Smoothing,
	/// which MoveNeedle uses from the next frame on.
	/// </summary>
	public void ChangeNeedleSpeed(){

		if(Init){
			GameObject.Find("SliderNeedleSpeed").GetComponent<Slider>().value = Smoothing;
		}else{
			Smoothing = GameObject.Find("SliderNeedleSpeed").GetComponent<Slider>().value;
		}
	}

	/// <summary>
	/// Same two-way pattern for the tolerance used by the erratic-reading test in Update.
	/// </summary>
	public void ChangeErraticFrequencyTolerance(){ 
		if(Init){
			GameObject.Find("SliderTolerance").GetComponent<Slider>().value = ErraticFrequencyTolerance;
		}else{
			// This is the ratio used in Update. A value of 1 rejects any change at all from the
			// average.
			ErraticFrequencyTolerance = GameObject.Find("SliderTolerance").GetComponent<Slider>().value;
		}
	}

	/// <summary>
	/// Same two-way pattern for the averaging period; in both directions the slider handle's label
	/// is rewritten to show the number, such as 3.
	/// </summary>
	public void ChangeAveragingSamples(){ 
		if(Init){
			GameObject.Find("SliderSamples").GetComponent<Slider>().value = SamplesForAveraging;
			GameObject.Find("SliderSamples/Handle Slide Area/Handle/Text").GetComponent<Text>().text = SamplesForAveraging+"";
		}else{
			SamplesForAveraging = GameObject.Find("SliderSamples").GetComponent<Slider>().value;
			GameObject.Find("SliderSamples/Handle Slide Area/Handle/Text").GetComponent<Text>().text = SamplesForAveraging+"";
		}
	}

	/// <summary>
	/// Resets tuning, needle speed, tolerance and averaging period to the start-up defaults and
	/// pushes them into the sliders by raising Init around the calls. Colours and PlayerPrefs are
	/// left alone; the new values are stored when HideMenu next runs.
	/// </summary>
	public void RestoreDefaults(){
		Init = true;

		//Default parameters.
		
		Tuning = 2; //Concert
		ChangeTuning();

		Smoothing = 1; //Smooth
		ChangeNeedleSpeed();

		ErraticFrequencyTolerance = 1.002f;
		ChangeErraticFrequencyTolerance();

		SamplesForAveraging = 3; //3 Samples
		ChangeAveragingSamples();
		
		Init = false;
	}

	/// <summary>
	/// Loads the reference pitch table for the selected tuning into the note fields that Update
	/// tests. With Init true it first writes Tuning into the slider; either way Tuning is then read
	/// from the slider, so the slider's value decides the table.
	/// </summary>
	public void ChangeTuning(){
		
		if(Init){
			GameObject.Find("SliderTuning").GetComponent<Slider>().value = Tuning;
		}
		// A slider value with no matching table, such as 0 or 2.5, leaves every note field as it
		// was; before any table is loaded they are all 0 and no window can match.
		Tuning = GameObject.Find("SliderTuning").GetComponent<Slider>().value;

		//Concert Tuning
		if(Tuning == 2){
		   	// Absolute pitches for fifth octave -  Concert
		   	C0 = 16.35f;
		   	CSharp0 = 17.32f;
		   	D0 = 18.35f;
		   	DSharp0 = 19.45f;
		   	E0 = 20.6f;
		   	F0 = 21.83f;
		   	FSharp0 = 23.12f;
		   	G0 = 24.5f;
		   	GSharp0 = 25.96f;
		   	A0 = 27.5f;
		   	ASharp0 = 29.14f;
		   	B0 = 30.87f;

		   	// Fourth octave
		   	C1 = 32.7f;
		   	CSharp1 = 34.65f;
		   	D1 = 36.71f;
		   	DSharp1 = 38.89f;
		   	E1 = 41.2f;
		   	F1 = 43.65f;
		   	FSharp1 = 46.25f;
		   	G1 = 49f;
		   	GSharp1 = 51.91f;
		   	A1 = 55f;
		   	ASharp1 = 58.27f;
		   	B1 = 61.74f;

		   	// Third octave
		   	C2 = 65.41f;
		   	CSharp2 = 69.3f;
		   	D2 = 73.42f;
		   	DSharp2 = 77.78f;
		   	E2 = 82.41f;
		   	F2 = 87.31f;
		   	FSharp2 = 92.5f;
		   	G2 = 98f;
		   	GSharp2 = 103.83f;
		   	A2 = 110f;
		   	ASharp2 = 116.54f;
		   	B2 = 123.47f;

		   	//Second octave
		   	C3 = 130.81f;
		   	CSharp3 = 138.59f;
		   	D3 = 146.83f;
		   	DSharp3 = 155.56f;
		   	E3 = 164.81f;
		   	F3 = 174.61f;
		   	FSharp3 = 185f;
		   	G3 = 196f;
		   	GSharp3 = 207.65f;
		   	A3 = 220f;
		   	ASharp3 = 233.08f;
		   	B3 = 246.94f;

		   	//First octave
		   	C4 = 261.63f;
		   	CSharp4 = 277.18f;
		   	D4 = 293.66f;
		   	DSharp4 = 311.13f;
		   	E4 = 329.63f;
		   	F4 = 349.23f;
		   	FSharp4 = 369.99f;
		   	G4 = 392f;
		   	GSharp4 = 415.3f;
		   	// The concert table is anchored here at 440 Hz, and every value is double its
		   	// counterpart one octave lower, as in 220, 440 and 880 for A.
		   	A4 = 440f;
		   	ASharp4 = 466.16f;
		   	B4 = 493.88f;

		   	//Central octave
		   	C5 = 523.25f;
		   	CSharp5 = 554.37f;
		   	D5 = 587.33f;
		   	DSharp5 = 622.25f;
		   	E5 = 659.25f;
		   	F5 = 698.46f;
		   	FSharp5 = 739.99f;
		   	G5 = 783.99f;
		   	GSharp5 = 830.61f;
		   	A5 = 880f;
		   	ASharp5 = 932.33f;
		   	B5 = 987.77f;

		   	//First octave from central
		   	C6 = 1046.5f;
		   	CSharp6 = 1108.73f;
		   	D6 = 1174.66f;
		   	DSharp6 = 1244.51f;
		   	E6 = 1318.51f;
		   	F6 = 1396.91f;
		   	FSharp6 = 1479.98f;
		   	G6 = 1567.98f;
		   	GSharp6 = 1661.22f;
		   	A6 = 1760f;
		   	ASharp6 = 1864.66f;
		   	B6 = 1975.53f;
		    //Second octave from central
		   	C7 = 2093f;
		   	CSharp7 = 2217.46f;
		   	D7 = 2349.32f;
		   	DSharp7 = 2489.02f;
		   	E7 = 2637.02f;
		   	F7 = 2793.83f;
		   	FSharp7 = 2959.96f;
		   	G7 = 3135.96f;
		   	GSharp7 = 3322.44f;
		   	A7 = 3520f;
		   	ASharp7 = 3729.31f;
		   	B7 = 3951.07f;
		    //Third octave from central
		   	C8 = 4186.01f;
		   	CSharp8 = 4434.92f;
		   	D8 = 4698.63f;
		   	DSharp8 = 4978.03f;
		   	E8 = 5274.04f;
		   	F8 = 5587.65f;
		   	FSharp8 = 5919.91f;
		   	G8 = 6271.93f;
		   	GSharp8 = 6644.88f;
		   	A8 = 7040f;
		   	ASharp8 = 7458.62f;
		   	B8 = 7902.13f;

		}

		//Baroque Tuning
		if(Tuning == 1){
			// Absolute pitches for fifth octave - BAROQUE
		   	C0 = 16.05f;
		   	CSharp0 = 17.01f;
		   	D0 = 18.02f;
		   	DSharp0 = 19.09f;
		   	E0 = 20.23f;
		   	F0 = 21.43f;
		   	FSharp0 = 22.7f;
		   	G0 = 24.05f;
		   	GSharp0 = 25.48f;
		   	A0 = 27f;
		   	ASharp0 = 28.61f;
		   	B0 = 30.31f;

		   	// Fourth octave
		   	C1 = 32.11f;
		   	CSharp1 = 34.02f;
		   	D1 = 36.04f;
		   	DSharp1 = 38.18f;
		   	E1 = 40.45f;
		   	F1 = 42.86f;
		   	FSharp1 = 45.41f;
		   	G1 = 48.11f;
		   	GSharp1 = 50.97f;
		   	A1 = 54f;
		   	ASharp1 = 57.21f;
		   	B1 = 60.61f;

		   	// Third octave
		   	C2 = 64.22f;
		   	CSharp2 = 68.04f;
		   	D2 = 72.08f;
		   	DSharp2 = 76.37f;
		   	E2 = 80.91f;
		   	F2 = 85.72f;
		   	FSharp2 = 90.82f;
		   	G2 = 96.22f;
		   	GSharp2 = 101.94f;
		   	A2 = 108f;
		   	ASharp2 = 114.42f;
		   	B2 = 121.23f;

		   	//Second octave
		   	C3 = 128.43f;
		   	CSharp3 = 136.07f;
		   	D3 = 144.16f;
		   	DSharp3 = 152.74f;
		   	E3 = 161.82f;
		   	F3 = 171.44f;
		   	FSharp3 = 181.63f;
		   	G3 = 192.43f;
		   	GSharp3 = 203.88f;
		   	A3 = 216f;
		   	ASharp3 = 228.84f;
		   	B3 = 242.45f;

		   	//First octave
		   	C4 = 256.87f;
		   	CSharp4 = 272.14f;
		   	D4 = 288.33f;
		   	DSharp4 = 305.47f;
		   	E4 = 323.63f;
		   	F4 = 342.88f;
		   	FSharp4 = 363.27f;
		   	G4 = 384.87f;
		   	GSharp4 = 407.75f;
		   	// Baroque anchor at 432 Hz: each value is the concert one times 432/440, so C4 261.63
		   	// becomes about 256.87 as listed.
		   	A4 = 432f;
		   	ASharp4 = 457.69f;
		   	B4 = 484.9f;

		   	//Central octave
		   	C5 = 513.74f;
		   	CSharp5 = 544.29f;
		   	D5 = 576.65f;
		   	DSharp5 = 610.94f;
		   	E5 = 647.27f;
		   	F5 = 685.76f;
		   	FSharp5 = 726.53f;
		   	G5 = 769.74f;
		   	GSharp5 = 815.51f;
		   	A5 = 864f;
		   	ASharp5 = 915.38f;
		   	B5 = 969.81f;

		   	//First octave from central
		   	C6 = 1027.47f;
		   	CSharp6 = 1088.57f;
		   	D6 = 1153.3f;
		   	DSharp6 = 1221.88f;
		   	E6 = 1294.54f;
		   	F6 = 1371.51f;
		   	FSharp6 = 1453.07f;
		   	G6 = 1539.47f;
		   	GSharp6 = 1631.01f;
		   	A6 = 1728f;
		   	ASharp6 = 1830.75f;
		   	B6 = 1939.61f;
		    //Second octave from central
		   	C7 = 2054.95f;
		   	CSharp7 = 2177.14f;
		   	D7 = 2306.6f;
		   	DSharp7 = 2443.76f;
		   	E7 = 2589.07f;
		   	F7 = 2743.03f;
		   	FSharp7 = 2906.14f;
		   	G7 = 3078.95f;
		   	GSharp7 = 3262.03f;
		   	A7 = 3456f;
		   	ASharp7 = 3661.5f;
		   	B7 = 3879.23f;
		    //Third octave from central
		   	C8 = 4109.9f;
		   	CSharp8 = 4354.29f;
		   	D8 = 4613.21f;
		   	DSharp8 = 4887.52f;
		   	E8 = 5178.15f;
		   	F8 = 5486.06f;
		   	FSharp8 = 5812.28f;
		   	G8 = 6157.89f;
		   	GSharp8 = 6524.06f;
		   	A8 = 6912f;
		   	ASharp8 = 7323.01f;
		   	B8 = 7758.46f;
		}

		//Contemporary Tuning
		if(Tuning == 3){
			// Absolute pitches for fifth octave - CONTEMPORARY
		   	C0 = 16.5f;
		   	CSharp0 = 17.48f;
		   	D0 = 18.52f;
		   	DSharp0 = 19.62f;
		   	E0 = 20.79f;
		   	F0 = 22.03f;
		   	FSharp0 = 23.33f;
		   	G0 = 24.72f;
		   	GSharp0 = 26.19f;
		   	A0 = 27.75f;
		   	ASharp0 = 29.4f;
		   	B0 = 31.15f;

		   	// Fourth octave
		   	C1 = 33f;
		   	CSharp1 = 34.96f;
		   	D1 = 37.04f;
		   	DSharp1 = 39.24f;
		   	E1 = 41.58f;
		   	F1 = 44.05f;
		   	FSharp1 = 46.67f;
		   	G1 = 49.44f;
		   	GSharp1 = 52.39f;
		   	A1 = 55.5f;
		   	ASharp1 = 58.8f;
		   	B1 = 62.3f;

		   	// Third octave
		   	C2 = 66f;
		   	CSharp2 = 69.93f;
		   	D2 = 74.08f;
		   	DSharp2 = 78.49f;
		   	E2 = 83.16f;
		   	F2 = 88.1f;
		   	FSharp2 = 93.34f;
		   	G2 = 98.89f;
		   	GSharp2 = 104.77f;
		   	A2 = 111f;
		   	ASharp2 = 117.6f;
		   	B2 = 124.59f;

		   	//Second octave
		   	C3 = 132f;
		   	CSharp3 = 139.85f;
		   	D3 = 148.17f;
		   	DSharp3 = 156.98f;
		   	E3 = 166.31f;
		   	F3 = 176.2f;
		   	FSharp3 = 186.68f;
		   	G3 = 197.78f;
		   	GSharp3 = 209.54f;
		   	A3 = 222f;
		   	ASharp3 = 235.2f;
		   	B3 = 249.19f;

		   	//First octave
		   	C4 = 264f;
		   	CSharp4 = 279.7f;
		   	D4 = 296.33f;
		   	DSharp4 = 313.96f;
		   	E4 = 332.62f;
		   	F4 = 352.4f;
		   	FSharp4 = 373.36f;
		   	G4 = 395.56f;
		   	GSharp4 = 419.08f;
		   	// Contemporary anchor at 444 Hz: each value is the concert one times 444/440, so C4
		   	// 261.63 gives about 264.01, listed as 264.
		   	A4 = 444f;
		   	ASharp4 = 470.4f;
		   	B4 = 498.37f;

		   	//Central octave
		   	C5 = 528.01f;
		   	CSharp5 = 559.4f;
		   	D5 = 592.67f;
		   	DSharp5 = 627.91f;
		   	E5 = 665.25f;
		   	F5 = 704.81f;
		   	FSharp5 = 746.72f;
		   	G5 = 791.12f;
		   	GSharp5 = 838.16f;
		   	A5 = 888f;
		   	ASharp5 = 940.8f;
		   	B5 = 996.75f;

		   	//First octave from central
		   	C6 = 1056.02f;
		   	CSharp6 = 1118.81f;
		   	D6 = 1185.34f;
		   	DSharp6 = 1255.82f;
		   	E6 = 1330.5f;
		   	F6 = 1409.61f;
		   	FSharp6 = 1493.43f;
		   	G6 = 1582.24f;
		   	GSharp6 = 1676.32f;
		   	A6 = 1776f;
		   	ASharp6 = 1881.61f;
		   	B6 = 1993.49f;
		    //Second octave from central
		   	C7 = 2112.03f;
		   	CSharp7 = 2237.62f;
		   	D7 = 2370.67f;
		   	DSharp7 = 2511.64f;
		   	E7 = 2660.99f;
		   	F7 = 2819.22f;
		   	FSharp7 = 2986.86f;
		   	G7 = 3164.47f;
		   	GSharp7 = 3352.64f;
		   	A7 = 3552f;
		   	ASharp7 = 3763.21f;
		   	B7 = 3986.99f;
		    //Third octave from central
		   	C8 = 4224.06f;
		   	CSharp8 = 4475.24f;
		   	D8 = 4741.35f;
		   	DSharp8 = 5023.29f;
		   	E8 = 5321.99f;
		   	F8 = 5638.45f;
		   	FSharp8 = 5973.73f;
		   	G8 = 6328.94f;
		   	GSharp8 = 6705.28f;
		   	A8 = 7104f;
		   	ASharp8 = 7526.43f;
		   	B8 = 7973.97f;
		}
	}


}
