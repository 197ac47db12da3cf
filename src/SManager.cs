/*
 * A single persistent sound player. Slot 0 loops a track for sound numbers 4 and 15, slot 5 loops
 * sound 26 starting at zero volume, and slots 1 to 4 take turns playing one-shot sounds. On Awake
 * it builds and copies the level lookup table from LevelsEditor.
 */
using UnityEngine;

public class SManager : MonoBehaviour {
	private const int maximumSoundSources = 6;
	public AudioClip[] sounds;
	/// <summary>
	/// Only the first 200 entries of LevelsEditor.levelReals are copied, so pairs written at higher
	/// indices are not seen here.
	/// </summary>
	private const int maximumLevels = 200;

	private AudioSource[] soundSources = new AudioSource[maximumSoundSources];
	/// <summary>
	/// Next one-shot slot, kept between 1 and 4 by the wrap in PlayRealSound.
	/// </summary>
	private int soundSourcesCounter = 1;
	
	private int[] levelReals = new int[maximumLevels];

	private static SManager instance = null;
	public static SManager Instance { get { return instance; } }

	void InitSounds(){
		for (int i = 0; i < maximumSoundSources; i ++) {
			soundSources[i] = gameObject.AddComponent<AudioSource>();
		}
		soundSourcesCounter = 1;
	}
	void Awake(){
		// A second copy created by a later scene destroys itself; the first copy publishes itself
		// and survives scene loads.
		if (instance != null && instance != this) {
			Destroy(this.gameObject);
			return;
		}
		InitLevelsData ();
		InitSounds ();
		instance = this;
		DontDestroyOnLoad (this.gameObject);
	}
	void InitLevelsData(){
		// The table must be built before it is copied; otherwise the copy would hold the static
		// arrays' default contents.
		LevelsEditor.LevelInitialization ();
		for (int l = 0; l < maximumLevels; l++) {
			levelReals[l]=LevelsEditor.levelReals[l];
		}
	}
	
	public void SetVolume(int sSource, float volume){
		soundSources [sSource].volume = volume;
	}
	public void PlayRealSound (int soundNumber, int currentLevel, 
		float currentPitch, bool isStartCutScene, bool pregenerationMode, bool soundWasPlayed, bool banSpawnSound ) {
		if ((soundNumber == 4)||(soundNumber == 15)){
			soundSources[0].volume = 1;
			if (soundNumber == 4) {
				// For sound 4, a level matching one of ten entries of levelReals gets a fixed
				// clip: six of them get clip 25 and the other four get clip 17.
				if ((currentLevel == levelReals[47])||
				    (currentLevel == levelReals[34])||
				    (currentLevel == levelReals[118])||
				    
				    
				    (currentLevel == levelReals[84])||
				    (currentLevel == levelReals[111])||
				    (currentLevel == levelReals[5])||
				    
				    
				    (currentLevel == levelReals[161])||
				    (currentLevel == levelReals[26])||
				    (currentLevel == levelReals[11])||
				    (currentLevel == levelReals[59])){
					if ((currentLevel == levelReals[47])||
					    (currentLevel == levelReals[34])||
					    (currentLevel == levelReals[118])||
						
						
					    (currentLevel == levelReals[84])||
					    (currentLevel == levelReals[111])||
					    (currentLevel == levelReals[5])
						){
						
						soundSources [0].clip = sounds [25];
						
						
					}else {
					soundSources[0].clip = sounds[17];
					}
				}
				else if ((currentLevel == levelReals[161])||
				         (currentLevel == levelReals[67])||
				         (currentLevel == levelReals[110])
				         	
				         ) {
					soundSources[0].clip = sounds[17];
					soundSources[0].volume = 0.5f;
				}
				else if (Random.Range(0,2)==0){
					soundSources[0].clip = sounds[4];
				}
				else {
					soundSources[0].clip = sounds[18];
				}
				
			}  else if (isStartCutScene){
				soundSources[0].clip = sounds[17];
			}
			else {
				soundSources[0].clip = sounds[15];
			}
			
			soundSources[0].Play ();
			soundSources[0].loop = true;
			
		} else if (soundNumber == 26) {
			soundSources[5].clip = sounds[26];
			// Starts silent; SetVolume(5, ...) can raise it later.
			soundSources[5].volume = 0;
			soundSources[5].Play ();
			soundSources[5].loop = true;
		} else {
			// In pregenerationMode no one-shot sound plays, and sound 1 is also dropped when
			// banSpawnSound is set.
			if (!pregenerationMode)	{
				if ((soundNumber == 1)&&(banSpawnSound)){
					return;
				}
				if ((soundNumber == 0)||(soundNumber == 6)){
					soundWasPlayed = true;
				}
				soundSources [soundSourcesCounter].clip = sounds [soundNumber];
				soundSources [soundSourcesCounter].Play ();
				soundSources [soundSourcesCounter].loop = false;
				
				if ((soundNumber == 10)||(soundNumber == 11)||(soundNumber == 12)){
					soundSources [soundSourcesCounter].volume = 0.2f;
				} else if (soundNumber==8){
					soundSources [soundSourcesCounter].volume = 0.2f;
				} else if (soundNumber==20){
					soundSources [soundSourcesCounter].volume = 0.5f;
				}  else if (soundNumber==22){
					soundSources [soundSourcesCounter].volume = 0.8f;
				} else {
					soundSources [soundSourcesCounter].volume = 1f;
				}
				// Slots are reused, so pitch and volume are set on every play to undo the previous
				// sound's values.
				if (soundNumber == 6){
					soundSources [soundSourcesCounter].pitch = currentPitch;}
				else {
					soundSources [soundSourcesCounter].pitch = 1f;
				}
				
				soundSourcesCounter ++;
				// Example: slot 4 becomes 5, which is at least 5, so the counter goes back to 1;
				// slot 5 is never used for one-shots.
				if (soundSourcesCounter >= maximumSoundSources-1) {
					soundSourcesCounter = 1;
				}
			}
		}
	}
}
