/*
 * Drives the gameplay scripts by hand. Each test resets the engine or builds a race level, fills
 * the script's fields with bare objects, delivers trigger and collision messages, and steps
 * frames. It then checks which objects are shown, where a transform ends up and what the race
 * panels show. A zero-length Step runs Start and Update without moving any timer.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameplayTests
{
	// Each GameObject field of the script gets an inactive object of the field's name, as a scene hands them.
	static T Wire<T>(T script) where T : Component
	{
		// Only public fields of exactly GameObject type are filled. Arrays and Text or Image
		// fields are left for the test to set.
		foreach (FieldInfo f in typeof(T).GetFields())
			if (f.FieldType == typeof(GameObject))
				f.SetValue(script, Scenes.Obj(f.Name, false));
		return script;
	}

	static RaceManager Race()
	{
		RaceManager race = Host.Race("Level1", 60);
		// The same okbtn call Program makes after the objective panel.
		race.okbtn();
		return race;
	}

	[Fact]
	public void OpponentStopsAfterItsLastLap()
	{
		Host.Race("Level1", 60);
		GameObject car = GameObject.Find("Opponent0");
		RCCCarControllerV2 controller = car.GetComponent<RCCCarControllerV2>();
		// Set above zero so that its drop to 0 at the end point shows the script acted.
		controller.maxspeed = 200;
		Host.Message(car, "OnTriggerEnter", "startingpoint", "startcollider");
		Host.Message(car, "OnTriggerEnter", "CheckPoint", "1");
		Host.Message(car, "OnTriggerEnter", "CheckPoint", "2");
		Assert.Equal(2, car.GetComponent<OpponentScript>().opponentCheckPoint);
		Assert.True(controller.engineRunning);
		Host.Message(car, "OnTriggerEnter", "endingpoint", "3");
		Assert.Equal(2, car.GetComponent<OpponentScript>().opponentLap);
		Assert.Equal(0, controller.maxspeed);
		Assert.Equal(1, controller.brakeInput);
		Assert.False(controller.engineRunning);
	}

	[Fact]
	public void EachHitTakesHealthAndAHitOnAnEmptyBarFails()
	{
		RaceManager race = Race();
		Playerhealth player = Scenes.Add<Playerhealth>("PlayerCar");
		player.healthBar = Scenes.Obj("HealthBar").AddComponent<Image>();
		// Starting at 0.1 with 0.05 per hit, the bar goes to 0.05 and then 0 without a fail. The
		// third hit, on the empty bar, fails the level.
		player.healthBar.fillAmount = 0.1f;
		Engine.Step(0);
		player.gameObject.SendMessage("OnCollisionEnter", new Collision());
		Assert.Equal(0.05f, player.healthBar.fillAmount);
		player.gameObject.SendMessage("OnCollisionEnter", new Collision());
		Assert.False(race.levelfailedpanel.activeSelf);
		player.gameObject.SendMessage("OnCollisionEnter", new Collision());
		Assert.True(race.levelfailedpanel.activeSelf);
	}

	[Fact]
	public void RespawnTakesTheCarToTheNearestPointOneUpAndTurned()
	{
		Engine.Reset();
		GameObject car = Scenes.Obj("PlayerCar");
		car.tag = "Player";
		// With spawn points at x 0, 100 and 200, the car at x 90 is 90, 10 and 110 away, so the
		// middle one is nearest.
		car.transform.position = new Vector3(90, 0, 0);
		Playerrespawn respawn = Scenes.Add<Playerrespawn>("Respawn");
		respawn.spawnPoints = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			respawn.spawnPoints[i] = Scenes.Obj("Spawn" + i);
			respawn.spawnPoints[i].transform.position = new Vector3(i * 100, 2, 0);
			respawn.spawnPoints[i].transform.rotation = Quaternion.Euler(0, 10, 0);
		}
		Engine.Step(0);
		respawn.Respawn();
		Assert.Equal(new Vector3(100, 3, 0), car.transform.position);
		// The stub's Quaternion reports angles wrapped into [0, 360).
		Assert.Equal(340f, car.transform.eulerAngles.y);
	}

	[Fact]
	public void LandmineFailsTheLevelOnlyForThePlayersBody()
	{
		RaceManager race = Race();
		GameObject mine = Scenes.Add<landmines>("Mine").gameObject;
		// Only the body tag fails the level; the plain Player tag does not.
		Host.Message(mine, "OnTriggerEnter", "Player");
		Assert.False(race.levelfailedpanel.activeSelf);
		Host.Message(mine, "OnTriggerEnter", "Playerbody2");
		Assert.True(race.levelfailedpanel.activeSelf);
	}

	[Fact]
	public void BladeTriggerAttachesTheSelectedCarsBlade()
	{
		Engine.Reset();
		// Car index 1 picks bladeattachjeep2, and both other blades stay hidden.
		PlayerPrefs.SetInt("SelectedCar", 1);
		BladeAttach attach = Wire(Scenes.Add<BladeAttach>("BladeTrigger"));
		attach.blade.SetActive(true);
		attach.arrow.SetActive(true);
		Host.Message(attach.gameObject, "OnTriggerEnter", "Player");
		Assert.False(attach.blade.activeSelf || attach.arrow.activeSelf);
		Assert.True(attach.bladeattachjeep2.activeSelf);
		Assert.False(attach.bladeattach.activeSelf || attach.bladeattachjeep3.activeSelf);
	}

	[Fact]
	public void IcePatchesClearInOrderAndTheLastStartsPassengerPlay()
	{
		Engine.Reset();
		newblade blade = Wire(Scenes.Add<newblade>("Blade"));
		destroyice dump = Wire(Scenes.Add<destroyice>("Dump"));
		dump.percentage = Scenes.Obj("Percentage").AddComponent<Text>();
		dump.cars = new[] { Scenes.Obj("Traffic") };
		hoMove traffic = dump.cars[0].AddComponent<hoMove>();
		traffic.enabled = false;
		dump.movecamra.SetActive(true);
		dump.maincamra.SetActive(true);
		dump.snow_jeep.SetActive(true);
		Engine.Step(0);

		string[] pieces = { "ice", "ice2", "ice3", "ice4" };
		string[] heaps = { "iceheap", "heapjeep", "heapjeep2", "heapjeep3" };
		string[] done = { "25%", "50%", "75%", "100%" };
		// Four patches of eight pieces each, with each emptied heap adding 25%.
		for (int patch = 0; patch < 4; patch++)
		{
			// A piece of the next patch doesn't count before this one is done.
			if (patch < 3)
				Host.Message(blade.gameObject, "OnTriggerEnter", pieces[patch + 1], "early");
			for (int i = 0; i < 8; i++)
				Host.Message(blade.gameObject, "OnTriggerEnter", pieces[patch], pieces[patch]);
			Host.Message(dump.gameObject, "OnTriggerEnter", heaps[patch]);
			Assert.Equal(done[patch], dump.percentage.text);
		}
		Assert.True(blade.heapjeep0.activeSelf);
		Assert.Equal(1.0016f, blade.heapjeep0.transform.localScale.x, 5);
		// The two 0.05 s frames show "ice" removed later than "ice2" after the last patch.
		Engine.Step(0.05f);
		Assert.NotNull(GameObject.Find("ice"));
		Assert.Null(GameObject.Find("ice2"));
		Engine.Step(0.05f);
		Assert.Null(GameObject.Find("ice"));

		Assert.True(traffic.enabled);
		Assert.True(dump.passenger_jeep.activeSelf && dump.main_cam.activeSelf && dump.gameplay.activeSelf && dump.civilains.activeSelf);
		Assert.True(dump.passenger_point.activeSelf && dump.drop_point.activeSelf);
		Assert.False(dump.snow_jeep.activeSelf || dump.maincamra.activeSelf);
		// Six half-second frames, within which a timed call hides the moving camera.
		Scenes.Play(3);
		Assert.False(dump.movecamra.activeSelf);
	}

	[Fact]
	public void PassengerIsPickedUpThenDroppedAndTheLevelClears()
	{
		RaceManager race = Race();
		passenger_drop drop = Wire(Scenes.Add<passenger_drop>("DropPoint"));
		drop.civil_drop = new[] { Scenes.Obj("DropCivilian") };
		passenger_script pick = Wire(Scenes.Add<passenger_script>("PickPoint"));
		pick.civil_pick = new[] { Scenes.Obj("Civilian", false) };
		pick.pick_point.SetActive(true);
		Engine.Step(0);
		Assert.True(pick.civil_pick[0].activeSelf);

		Host.Message(pick.gameObject, "OnTriggerEnter", "passenger");
		Assert.False(pick.pick_point.activeSelf);
		Assert.True(pick.cam.activeSelf && drop.pick_point.activeSelf);
		// Seven frames take 3.5 s. The civilian is hidden between 3.5 and 4.5 s after pickup, and
		// the camera between 4.5 and 5.5 s.
		Scenes.Play(3.5f);
		Assert.True(pick.civil_pick[0].activeSelf);
		Scenes.Play(1);
		Assert.False(pick.civil_pick[0].activeSelf);
		Assert.True(pick.cam.activeSelf);
		Scenes.Play(1);
		Assert.False(pick.cam.activeSelf);

		Host.Message(drop.gameObject, "OnTriggerEnter", "passenger_drop");
		Engine.Step(0);
		Assert.False(drop.pick_point.activeSelf || drop.civil_drop[0].activeSelf);
		Assert.True(drop.cam.activeSelf);
		Assert.True(race.levelclearpanel.activeSelf);
	}

	[Fact]
	public void CameraButtonSwapsTheMainCameraForTheSelectedCars()
	{
		Engine.Reset();
		PlayerPrefs.SetInt("SelectedCar", 2);
		camhandler cams = Wire(Scenes.Add<camhandler>("Cameras"));
		// Switched on before Start so that Start is seen to turn it off again.
		cams.cam2.SetActive(true);
		Engine.Step(0);
		Assert.True(cams.cam1.activeSelf);
		Assert.False(cams.cam2.activeSelf);
		// With car 2 selected, the swap trades cam1 for cam4, and a second press swaps back.
		cams.camra_tabdeel();
		Assert.False(cams.cam1.activeSelf);
		Assert.True(cams.cam4.activeSelf);
		cams.camra_tabdeel();
		Assert.True(cams.cam1.activeSelf);
		Assert.False(cams.cam4.activeSelf);
	}

	[Fact]
	public void FollowCamerasTurnToThePlayerAndFlyOverEachWaypoint()
	{
		Engine.Reset();
		RCCChildFixedCam fixedCam = Scenes.Add<RCCChildFixedCam>("FixedCam");
		fixedCam.player = Scenes.Obj("PlayerCar").transform;
		fixedCam.player.position = new Vector3(10, 0, 10);
		Engine.Step(0);
		// From the origin toward (10, 0, 10) the yaw is atan2(10, 10) = 45°. Toward (-10, 0, 0) it
		// is -90°, which is 270 once wrapped.
		Assert.Equal(45f, fixedCam.transform.eulerAngles.y, 3);
		fixedCam.player.position = new Vector3(-10, 0, 0);
		Engine.Step(0);
		Assert.Equal(270f, fixedCam.transform.eulerAngles.y, 3);

		GameObject route = Scenes.Obj("Route");
		for (int i = 0; i < 3; i++)
		{
			Transform point = Scenes.Obj("Point" + i).transform;
			point.parent = route.transform;
			// Waypoints at z 100, 300 and 500, children of Route in that order.
			point.position = new Vector3(0, 0, 100 + 200 * i);
		}
		GameObject fly = Scenes.Obj("FlyCam", false);
		fly.transform.parent = Scenes.Obj("Rig").transform;
		moveCamera cam = fly.AddComponent<moveCamera>();
		cam.speed = 100;
		// The route field is private, so reflection sets it.
		typeof(moveCamera).GetField("ms_dino", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(cam, route.transform);
		fly.SetActive(true);
		// Switching the camera on leaves it with no parent.
		Assert.Null(fly.transform.parent);
		Scenes.Play(0.5f);
		Assert.Equal(200f, fly.transform.position.z, 0);
		Scenes.Play(3);
		Assert.Equal(new Vector3(0, 5, 500), fly.transform.position);
		// Ending 5 above the last point with x at 90 means looking straight down, since the stub's
		// LookAt counts pitch as positive downwards.
		Assert.Equal(90f, fly.transform.eulerAngles.x, 3);
	}

	[Fact]
	public void TrainTriggerStartsTheTrain()
	{
		Engine.Reset();
		movingtrain trigger = Scenes.Add<movingtrain>("TrainTrigger");
		trigger.train = Scenes.Obj("Train");
		hoMove train = trigger.train.AddComponent<hoMove>();
		// Starts disabled so the trigger is seen to switch the mover on.
		train.enabled = false;
		Host.Message(trigger.gameObject, "OnTriggerEnter", "Player");
		Assert.True(train.enabled);
	}
}
