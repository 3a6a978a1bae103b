// The start: does the engine's part for the scripts. It lays out what a level's scene holds, wires
// the scripts' fields, runs frames through the stand-in's Engine.Frame and sends a few collisions.
using System.Linq;
using UnityEngine;
using static System.Console;

var bike = new GameObject("Bike");
var pieces = new TrackScript[3];
for (int i = 0; i < pieces.Length; i++) {
	pieces[i] = new GameObject("Track" + i).AddComponent<TrackScript>();
	pieces[i].bike = bike.transform;
	pieces[i].transform.position = new Vector3(0, 0, i * 2552.5f / 3);
}
var run = new GameObject("Manager").AddComponent<repeatTrack>();
run.Bike = bike;
run.Track = pieces[0].gameObject;
run.cube = new GameObject("Cube") { tag = "cube" };
run.camBike = new GameObject("camBike");
run.child = new GameObject("child");
var vehicles = new[] { "Car", "Van", "Bus", "Taxi", "Truck", "Tanker", "Jeep", "Pickup", "Coupe", "Scooter", "Trailer", "Limo" };
// Each field is looked up by its name, vic1 to vic12, and vic i gets vehicles[i - 1], so vic1 is
// "Car" and vic12 is "Limo". A field that is missing gives null from GetField, and SetValue then
// throws.
for (int i = 1; i <= 12; i++) typeof(repeatTrack).GetField("vic" + i).SetValue(run, new GameObject(vehicles[i - 1]));
var hit = new[] { run.cube, new GameObject("Fish") { tag = "deathFish" }, new GameObject("Rock") { tag = "wall" } };

// Each frame is 5 seconds, in which the bike rides 150 on.
int frame = 0;
void Frame(string moment, params KeyCode[] keysDown)
{
	// The post-increment places the bike before the engine frame runs: the first call puts it at z
	// 0, the second at 150, and the tenth (the Escape frame) at 1350.
	bike.transform.position = new Vector3(0, 0, 150 * frame++);
	// Time.time grows by 5 on each call, so a Destroy with a delay ends after that many seconds'
	// worth of frames.
	Engine.Frame(5, keysDown);
	Report(moment);
}
string Show(Vector3 v) => $"({v.x}, {v.y}, {v.z})";
void Report(string moment)
{
	var scene = Object.FindObjectsOfType<GameObject>();
	// Spawned vehicles are picked out by the "(Clone)" suffix that Instantiate gives their names.
	var clones = scene.Where(g => g.name.EndsWith("(Clone)")).Select(g => g.name + " " + Show(g.transform.position));
	WriteLine($"{moment} frame {frame}: bike z {bike.transform.position.z}, track z {string.Join(" ", pieces.Select(p => p.transform.position.z))}, "
		+ $"Pause {PlayerPrefs.GetString("Pause", "false")}, GameOver {PlayerPrefs.GetString("GameOver", "false")}, intD {repeatTrack.intD}, zAxies {run.zAxies}, "
		+ $"vehicles [{string.Join(", ", clones)}], camBike {run.camBike.activeSelf} {Show(run.camBike.transform.position)}, "
		+ $"collided left [{string.Join(" ", hit.Where(scene.Contains).Select(h => h.name))}]");
}

for (int i = 0; i < 9; i++) Frame("ride");
Frame("Escape", KeyCode.Escape);
for (int i = 0; i < 10; i++) Frame("ride");
// Setting the key by hand makes the next frames see a lost run. The bike keeps moving, from z 2850
// on.
PlayerPrefs.SetString("GameOver", "true");
for (int i = 0; i < 3; i++) Frame("game over");
// Each component of the manager that has an OnCollisionEnter method gets one call per target.
foreach (var other in hit) run.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = other });
// No frame runs here, so the bike stays where the last frame left it.
Report("collisions sent, end");
