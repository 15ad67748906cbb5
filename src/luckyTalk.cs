/*
 * Plays a scripted monologue in a UI Text, one fragment at a time. Start launches the lucky
 * coroutine once, and it overwrites talk.text with each of 44 fragments, waiting one second after
 * each. The whole speech therefore takes about 44 seconds. Nothing resets or loops it: after the
 * last wait the coroutine ends and the final fragment stays on screen. Update is empty, so the
 * coroutine alone drives the text.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class luckyTalk : MonoBehaviour
{
    /// <summary>
    /// Every step writes to this field, so it must be assigned before Start runs or the speech
    /// stops at its first line.
    /// </summary>
    public Text talk;
    // Start is called before the first frame update
    void Start()
    {
        // Because the coroutine is started from Start, the speech plays once per component
        // lifetime. Deactivating this GameObject stops the coroutine, and reactivating it does not
        // restart the speech, since Start does not run again.
        StartCoroutine(lucky());
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    
    /// <summary>
    /// Each fragment is assigned and then followed by a one-second WaitForSeconds, which counts
    /// scaled time: with Time.timeScale at 0 the speech pauses, and at 2 it runs twice as fast.
    /// Lines replace rather than append, so talk holds one fragment at a time, and each literal
    /// repeats the speaker prefix.
    /// </summary>
    IEnumerator lucky()
    {
        // The first fragment appears on the same frame Start runs, before any wait.
        talk.text = "Lucky: Given the existence as uttered forth in the public works of Puncher and Wattmann of a personal God";
        yield return new WaitForSeconds(1f);
        talk.text = "Lucky: quaquaquaqua with white beard quaquaquaqua outside time without ";
        yield return new WaitForSeconds(1f);
        talk.text = "Lucky: extension who from the heights of divine apathia divine athambia divine aphasia loves us dearly with some";
        yield return new WaitForSeconds(1f);
        talk.text = "Lucky: exceptions for reasons unknown but time will tell and suffers like the ";
        yield return new WaitForSeconds(1f);
        talk.text = "Lucky: divine Miranda with those who for reasons unknown but time will tell are plunged in torment plunged in";
        yield return new WaitForSeconds(1f);
        talk.text = "Lucky: fire whose fire flames if that continues and who can doubt it will fire ";
        yield return new WaitForSeconds(1f);
        // This is the 7th fragment, shown about 6 seconds in; in general the nth fragment appears
        // after n-1 waits.
        talk.text = "Lucky: the firmament that is to say blast hell to heaven so blue still and calm so calm with a calm which even though";
        yield return new WaitForSeconds(1f);
        talk.text = "Lucky: intermittent is better than nothing but not so fast and considering ";
        yield return new WaitForSeconds(1f);
        talk.text = "Lucky: what is more that as a result of the labors left unfinished crowned by the Acacacacademy of Anthropopopometry";
        yield return new WaitForSeconds(1f);
        talk.text = "Lucky: of Essy-in-Possy of Testew and Cunard it is established beyond ";
        yield return new WaitForSeconds(1f);
        talk.text = "Lucky: all doubt all other doubt than that which clings to the labors of men that as a result of the labors unfinished";
        yield return new WaitForSeconds(1f);
        talk.text = "Lucky: of Testew and Cunnard it is established as hereinafter but not so fast ";
        yield return new WaitForSeconds(1f);        
        // The 13th fragment, about 12 seconds in.
        talk.text = "Lucky: for reasons unknown that as a result of the public works of Puncher and Wattmann it is established";
        yield return new WaitForSeconds(1f);
        talk.text = "Lucky: beyond all doubt that in view of the labors of Fartov and Belcher left ";
        yield return new WaitForSeconds(1f);
        talk.text = "Lucky: unfinished for reasons unknown of Testew and Cunard left unfinished it is established what many deny";
        yield return new WaitForSeconds(1f);
        talk.text = "Lucky: that man in Possy of Testew and Cunard that man in Essy that man in ";
        yield return new WaitForSeconds(1f);
        talk.text = "Lucky: short that man in brief in spite of the strides of alimentation and defecation wastes and pines wastes";
        yield return new WaitForSeconds(1f);
        talk.text = "Lucky: and pines and concurrently simultaneously what is more for reasons ";
        yield return new WaitForSeconds(1f);
        // The 19th fragment, about 18 seconds in. Fragments roughly alternate between a long line
        // and a shorter one ending in a space.
        talk.text = "Lucky: unknown in spite of the strides of physical culture the practice of sports such as tennis football running";
        yield return new WaitForSeconds(1f);
        talk.text = "Lucky: cycling swimming flying floating riding gliding conating camogie ";
        yield return new WaitForSeconds(1f);
        talk.text = "Lucky: skating tennis of all kinds dying flying sports of all sorts autumn summer winter winter tennis of all kinds";
        yield return new WaitForSeconds(1f);
        talk.text = "Lucky: hockey of all sorts penicillin and succedanea in a word I resume flying ";
        yield return new WaitForSeconds(1f);
        talk.text = "Lucky: gliding golf over nine and eighteen holes tennis of all sorts in a word for reasons unknown in ";
        yield return new WaitForSeconds(1f);
        talk.text = "Lucky: Feckham Peckham Fulham Clapham namely concurrently simultaneously what is ";
        yield return new WaitForSeconds(1f);
        talk.text = "Lucky: more for reasons unknown but time will tell fades away I resume Fulham Clapham in a word";
        yield return new WaitForSeconds(1f);
        // The 26th fragment, about 25 seconds in. Inserting or removing a text-and-wait pair
        // shifts every later timing by one second.
        talk.text = "Lucky: the dead loss per head since the death of Bishop Berkeley being to the tune of one ";
        yield return new WaitForSeconds(1f);
        talk.text = "Lucky: inch four ounce per head approximately by and large more or less to the nearest decimal good";
        yield return new WaitForSeconds(1f);
        talk.text = "Lucky: measure round figures stark naked in the stockinged feet in Connemara in a word ";
        yield return new WaitForSeconds(1f);
        talk.text = "Lucky: for reasons unknown no matter what matter the facts are there and considering what is more";
        yield return new WaitForSeconds(1f);
        talk.text = "Lucky: much more grave that in the light of the labors lost of Steinweg and Peterman it ";
        yield return new WaitForSeconds(1f);
        talk.text = "Lucky: appears what is more much more grave that in the light the light the light of the labors lost of";
        yield return new WaitForSeconds(1f);
        talk.text = "Lucky: Steinweg and Peterman that in the plains in the mountains by the seas by the rivers ";
        yield return new WaitForSeconds(1f);
        talk.text = "Lucky: running water running fire the air is the same and then the earth namely the air and then the ";
        yield return new WaitForSeconds(1f);
        talk.text = "Lucky: earth in the great cold the great dark the air and the earth abode of stones in the great ";
        yield return new WaitForSeconds(1f);
        // The 35th fragment, about 34 seconds in.
        talk.text = "Lucky: cold alas alas in the year of their Lord six hundred and something the air the earth the sea";
        yield return new WaitForSeconds(1f);
        talk.text = "Lucky: the earth abode of stones in the great deeps the great cold on sea on land and in the air ";
        yield return new WaitForSeconds(1f);
        talk.text = "Lucky: I resume for reasons unknown in spite of the tennis the facts are there but time will tell";
        yield return new WaitForSeconds(1f);
        talk.text = "Lucky: I resume alas alas on on in short in fine on on abode of stones who can doubt it I resume ";
        yield return new WaitForSeconds(1f);
        talk.text = "Lucky: but not so fast I resume the skull fading fading fading and concurrently simultaneously";
        yield return new WaitForSeconds(1f);
        talk.text = "Lucky: what is more for reasons unknown in spite of the tennis on on the beard the flames the ";
        yield return new WaitForSeconds(1f);
        talk.text = "Lucky: tears the stones so blue so calm alas alas on on the skull the skull the skull the skull in";
        yield return new WaitForSeconds(1f);
        talk.text = "Lucky: Connemara in spite of the tennis the labors abandoned left unfinished graver still abode of ";
        yield return new WaitForSeconds(1f);
        talk.text = "Lucky: stones in a word I resume alas alas abandoned unfinished the skull the skull in Connemara";
        yield return new WaitForSeconds(1f);
        // The 44th and last fragment, shown about 43 seconds in; it stays displayed after the
        // coroutine finishes.
        talk.text = "Lucky: in spite of the tennis the skull alas the stones Cunard";
        // This final wait changes nothing on screen; it only keeps the coroutine running one more
        // second before it ends.
        yield return new WaitForSeconds(1f);

        
    }
}
