/*
 * Acts as a sound board on the camera: each public method plays one clip from Sesler at a fixed
 * index, or picks between two at random, through AudioSource.PlayClipAtPoint at this object's
 * position. Start reads the "Sesvar" preference. A value of 2 turns sound off and stops any
 * attached AudioSource; any other value, including an unset key, which reads as 0, leaves sound
 * on. Every method returns early when Sesvar is false. Sesler needs at least 19 clips, because the
 * highest index used is 18.
 */
using UnityEngine;

public class KamerSes : MonoBehaviour{

	public AudioClip []Sesler;
	
	public bool Sesvar;
	
	
	// Use this for initialization
	void Start () {
		
		int Ses = PlayerPrefs.GetInt("Sesvar");
		if(Ses==2) 
		{
			Sesvar = false;
			sesKapat();
		}
		else Sesvar = true;
	}
	
	public void sesKapat()
	{
		AudioSource sca = GetComponent<AudioSource>();
		// An AudioSource is optional; without one, only the one-shot clips are muted.
		if(sca)
		{
			sca.loop=false;
			sca.Stop();
		}
	}

	public void FreeKickSes()
	{
		if(!Sesvar) return;
		// PlayClipAtPoint creates a temporary source that is removed when the clip ends, so
		// overlapping calls do not cut each other off.
		AudioSource.PlayClipAtPoint(Sesler[0], transform.position);
	}

	public void G1Goal()
	{
		if(!Sesvar) return;
		AudioSource.PlayClipAtPoint(Sesler[1], transform.position);
	}

	public void HakemSes()
	{
		if(!Sesvar) return;
		AudioSource.PlayClipAtPoint(Sesler[2], transform.position);
	}

	public void PiyonSes()
	{
		if(!Sesvar) return;
		AudioSource.PlayClipAtPoint(Sesler[3], transform.position);
	}

	public void BasketYere()
	{
		if(!Sesvar) return;
		
		// Gives 1 or 2 with equal chance, choosing clip 6 or 7.
		int Ses1=Random.Range(1,3);
		
		if(Ses1==1) AudioSource.PlayClipAtPoint(Sesler[6], transform.position); 
		else AudioSource.PlayClipAtPoint(Sesler[7], transform.position);

	}
	
	public void BasketPota()
	{
		if(!Sesvar) return;
		
		AudioSource.PlayClipAtPoint(Sesler[4], transform.position);
	}
	
	public void BasketPotaArka()
	{
		if(!Sesvar) return;
		// Gives 1 or 2, so clip 4 and clip 5 each play about half the time.
		int Ses1=Random.Range(1,3);
		
		if(Ses1==1)
		AudioSource.PlayClipAtPoint(Sesler[4], transform.position);
		else
		AudioSource.PlayClipAtPoint(Sesler[5], transform.position);
	}
	
	public void BasketWin()
	{
		if(!Sesvar) return;
		// Reuses clip 1, the same clip as G1Goal.
		AudioSource.PlayClipAtPoint(Sesler[1], transform.position);
	}
	
	
	public void HandAt()
	{
		if(!Sesvar) return;
		AudioSource.PlayClipAtPoint(Sesler[8], transform.position);
	}
	
	public void HandTut()
	{
		if(!Sesvar) return;
		AudioSource.PlayClipAtPoint(Sesler[9], transform.position);
	}
	
	public void HandAyak()
	{
		if(!Sesvar) return;
		AudioSource.PlayClipAtPoint(Sesler[10], transform.position);
	}

	public void HandAyak2()
	{
		if(!Sesvar) return;
		AudioSource.PlayClipAtPoint(Sesler[17], transform.position);
	}
	
	public void HandAyak3()
	{
		if(!Sesvar) return;
		AudioSource.PlayClipAtPoint(Sesler[18], transform.position);
	}
	
	public void HandGol()
	{
		if(!Sesvar) return;
		AudioSource.PlayClipAtPoint(Sesler[16], transform.position);
	}
	
	
	
	public void HakemKisa()
	{
		if(!Sesvar) return;
		AudioSource.PlayClipAtPoint(Sesler[15], transform.position);
	}
	

	public void VolVur()
	{
		if(!Sesvar) return;
		AudioSource.PlayClipAtPoint(Sesler[13], transform.position);
	}
	
	public void VolTut()
	{
		if(!Sesvar) return;
		AudioSource.PlayClipAtPoint(Sesler[12], transform.position);
	}
	
	
	public void VolWinn()
	{
		if(!Sesvar) return;
		AudioSource.PlayClipAtPoint(Sesler[14], transform.position);
	}
	
	public void VolHakem()
	{
		if(!Sesvar) return;
		AudioSource.PlayClipAtPoint(Sesler[11], transform.position);
	}
}
