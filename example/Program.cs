// The start: plays the game on the engine stand-in, from the main menu to the end of level 1, the
// way a player would, and prints what each step does.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Count of Host.Log lines already printed; Step prints only the lines after it and then moves it
// to the log's end.
int shown = 0;

Scenes.Start();
Host.Frame(0.1f);
Step("Scene 0, main menu");
Scenes.Tap("play");
// Scenes.Tap already ran the frame that saw the tap, and Host builds a pending scene load only at
// that frame's end, so this frame is the first to run the new scene's scripts.
Host.Frame(0.1f);
Step("Tapped play");
Show("cash shown", Scenes.Find("totalSCore").GetComponent<TextMesh>().text);

Scenes.Tap("left");
Host.Frame(0.1f);
Step("Tapped left: the next vehicle");
Show("car2 shown", Scenes.Find("car2").activeSelf);
Show("Locked shown", Scenes.Find("textLocked").activeSelf);
Show("price", Scenes.Find("prices").GetComponent<TextMesh>().text);
Scenes.Tap("right");
Host.Frame(0.1f);
Show("car1 shown again", Scenes.Find("car1").activeSelf);
Scenes.Tap("select");
Host.Frame(0.1f);
Step("Tapped select");
// All ten level buttons start with Button disabled, so true here means the menu enabled it.
for (int i = 1; i <= 3; i++) Show("level" + i + " button enabled", Scenes.Find("level" + i).GetComponent<Button>().enabled);

Scenes.Tap("level1");
Host.Frame(0.1f);
Step("Tapped level1");
Scenes.Tap("LSB");
// Ten frames of 0.1 s each; Run stops just short of 1 s so float drift adds no eleventh frame.
Host.Run(1);
Step("Tapped LSB, ran 1 s");
Show("MD shown", Scenes.Find("MD").activeSelf);
Show("car1 and its camera shown", Scenes.Find("car1").activeSelf && Scenes.Find("car1Camera").activeSelf);
Show("car1 controls on", Scenes.Find("car1Image0").GetComponent<Image>().enabled);
Show("timer", Scenes.Find("timeTM").GetComponent<TextMesh>().text);

GameObject car = Scenes.Find("car1");
// No physics runs, so the trigger message is sent by hand with the zone's collider; SendMessage
// logs an error if no script on car1 takes it.
car.SendMessage("OnTriggerEnter", Scenes.Find("parking").GetComponent<Collider>());
Host.Run(1);
Step("car1 reached Parking, ran 1 s");
Show("car1 at", car.transform.position);
Show("male1 walking", Scenes.Find("male1").GetComponent<Animation>().IsPlaying("walk") + " at " + Scenes.Find("male1").transform.position);
Show("controls on", Scenes.Find("race").GetComponent<Image>().enabled);
Show("Parking 1 shown", Scenes.Find("parking1").activeSelf);
Host.Run(3);
Step("Ran 3 s more");
Show("male1 shown", Scenes.Find("male1").activeSelf);
Show("seated dummies shown", Scenes.Find("sitboydummy").activeSelf && Scenes.Find("sitgirldummy").activeSelf);
Show("arrow2 shown", Scenes.Find("arrow2").activeSelf);
Show("controls on", Scenes.Find("race").GetComponent<Image>().enabled);

car.SendMessage("OnTriggerEnter", Scenes.Find("parking1").GetComponent<Collider>());
Host.Run(2);
Step("car1 reached Parking 1, ran 2 s");
Show("success dialog shown", Scenes.Find("successDialog").activeSelf);
Show("timer", Scenes.Find("timeTM").GetComponent<TextMesh>().text);
// Level1 is build index 3, so Dia_Success raises LevelOpen to 2 and adds levelCash, 500 by
// default, to myCash.
Show("LevelOpen", PlayerPrefs.GetInt("LevelOpen"));
Show("myCash", PlayerPrefs.GetInt("myCash"));

// Prints the step, then each line logged since the last step, once, with how often it came.
void Step(string what)
{
	System.Console.WriteLine("== " + what + " (scene " + Application.loadedLevel + ")");
	// GroupBy keeps first-seen order, so three equal new lines print once, with (x3).
	foreach (IGrouping<string, string> line in Host.Log.Skip(shown).GroupBy(l => l))
	{
		System.Console.WriteLine("   log: " + line.Key + (line.Count() > 1 ? " (x" + line.Count() + ")" : ""));
	}
	shown = Host.Log.Count;
}

void Show(string what, object value) { System.Console.WriteLine("   " + what + ": " + value); }
