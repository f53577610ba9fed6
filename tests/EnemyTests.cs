using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class EnemyTests
{
	static GameObject Spawn (Type type, float x, float y) { return Scenes.Spawn (type, new Vector3 (x, y, 0)).gameObject; }

	/// <summary>Runs frames until the named object appears, for at most the seconds given.</summary>
	static GameObject Await (string name, float seconds)
	{
		for (float t = 0; t < seconds && Game.Find (name) == null; t += Time.deltaTime)
			Engine.Frame ();
		return Game.Find (name);
	}

	[Fact]
	public void Each_enemy_takes_its_attack_off_the_player_on_contact_and_vanishes ()
	{
		var attacks = new Dictionary<Type, float> {
			[typeof (EnemyShot)] = 10, [typeof (CBlade)] = 10, [typeof (Kunai)] = 20, [typeof (Shooter)] = 25, [typeof (Shooter2)] = 25,
			[typeof (Shooter3)] = 25, [typeof (Shooter4)] = 25, [typeof (CoinTector)] = 25, [typeof (Scrow)] = 25, [typeof (Ghost)] = 50 };
		foreach (var (type, attack) in attacks) {
			Game.Start (2);
			GameObject enemy = Spawn (type, 2, 0);
			Engine.Run (0.9f);
			Assert.Equal (100 - attack, Player.Get.Life);
			Assert.DoesNotContain (enemy, Engine.Scene);
		}
	}

	[Fact]
	public void Shots_kill_by_defense_a_level_2_shooter_in_two_a_kunai_in_one_and_never_enemy_shots_or_mud ()
	{
		Game.Start (2);
		Scenes.Level = 2;
		GameObject shooter = Spawn (typeof (Shooter), 6, 3);
		GameObject[] lasting = { Spawn (typeof (EnemyShot), -6, 3), Spawn (typeof (PoisonMud), -6, -3) };
		GameObject kunai = Spawn (typeof (Kunai), 6, -3);
		Engine.Frame ();
		foreach (GameObject o in new[] { shooter, lasting [0], lasting [1], kunai })
			Scenes.Shot (o.transform.position);
		Engine.Frame ();
		Assert.Contains (shooter, Engine.Scene);
		Assert.All (lasting, o => Assert.Contains (o, Engine.Scene));
		Assert.DoesNotContain (kunai, Engine.Scene);
		Assert.Null (Game.Find ("Shot"));
		Assert.Equal (2, PlayerPrefs.GetInt ("Gold"));
		Scenes.Shot (shooter.transform.position);
		Engine.Frame ();
		Assert.DoesNotContain (shooter, Engine.Scene);
		Assert.Equal (4, PlayerPrefs.GetInt ("Gold"));
		Assert.Equal (shooter.transform.position, Engine.Scene.FindLast (o => o.name == "Coin").transform.position);
	}

	[Fact]
	public void Ghosts_re_aim_kunais_fly_against_their_rotation_cointectors_keep_their_heading_and_leaving_the_view_destroys ()
	{
		Game.Start (2);
		Scenes.Level = 2;
		GameObject ghost = Spawn (typeof (Ghost), 6, 0);
		GameObject kunai = Spawn (typeof (Kunai), -6, 3);
		kunai.transform.eulerAngles = new Vector3 (0, 0, 90);
		GameObject coinTector = Spawn (typeof (CoinTector), 5, -3);
		Player.Get.transform.position = new Vector3 (6, 4, 0);
		Engine.Run (0.5f);
		Assert.Equal (1.5, ghost.transform.position.y, 3);
		Assert.Equal (3 - 5.4 * 0.5, kunai.transform.position.y, 3);
		Assert.Equal (5 - 1.5 * 5 / Math.Sqrt (34), coinTector.transform.position.x, 3);
		Player.Get.transform.position = new Vector3 (20, 0, 0);
		Engine.Run (1);
		Assert.DoesNotContain (ghost, Engine.Scene);
	}

	[Fact]
	public void A_blade_keeps_its_first_heading_and_turns_off_a_wall_only_from_half_a_second_in_view ()
	{
		Game.Start (2);
		Player.Get.transform.position = new Vector3 (9, 0, 0);
		Transform early = Spawn (typeof (CBlade), 6, 0).transform;
		Engine.Run (0.375f);
		Assert.Equal (7.5, early.position.x, 3);
		Game.Start (2);
		Player.Get.transform.position = new Vector3 (9, 0, 0);
		Transform late = Spawn (typeof (CBlade), 2, 0).transform;
		Engine.Frame ();
		Player.Get.transform.position = new Vector3 (0, -4, 0);
		Engine.Run (1.5f);
		float x = late.position.x;
		Engine.Frame ();
		Assert.True (late.position.x < x && x < 7);
	}

	[Fact]
	public void Shooters_stop_and_fire_their_own_shot_on_the_second ()
	{
		var shots = new Dictionary<Type, string> {
			[typeof (Shooter)] = "EnemyShot", [typeof (Shooter2)] = "EnemyManaShot", [typeof (Shooter3)] = "Poison", [typeof (Shooter4)] = "EnemyConfShot" };
		foreach (var (type, name) in shots) {
			Game.Start (2);
			Transform shooter = Spawn (type, 7, 4).transform;
			float start = Time.time;
			GameObject shot = Await (name + "(Clone)", 3);
			Assert.Equal (0, (Time.time - Time.deltaTime - start) % 1, 3);
			Assert.Equal (shooter.position, shot.transform.position);
			Vector3 at = shooter.position;
			Engine.Frame ();
			Assert.Equal (at, shooter.position);
		}
	}

	[Fact]
	public void A_scrow_spawns_blades_of_its_level_where_it_stands ()
	{
		Game.Start (2);
		Scenes.Level = 3;
		Transform scrow = Spawn (typeof (Scrow), 7, 4).transform;
		CBlade blade = Await ("CBlade(Clone)", 3).GetComponent<CBlade> ();
		Assert.Equal (scrow.position, blade.transform.position);
		Assert.Equal (3, blade.maxLevel);
		Assert.Equal (10, blade.GetAtack ());
	}

	[Fact]
	public void Mana_confusion_and_poison_hit_the_player_and_untouched_mud_dries_in_15_seconds ()
	{
		Game.Start (2);
		GameObject[] hits = { Spawn (typeof (EnemyShot2), 2, 0), Spawn (typeof (EnemyShot4), -2, 0), Spawn (typeof (PoisonMud), 0, 0.5f) };
		GameObject mud = Spawn (typeof (PoisonMud), 5, 3);
		Engine.Run (1);
		Assert.Equal ((80f, true, true, 100f), (Player.Get.Mana, Player.Get.Confusion, Player.Get.Poison, Player.Get.Life));
		Assert.All (hits, o => Assert.DoesNotContain (o, Engine.Scene));
		Engine.Run (13.9f);
		Assert.Contains (mud, Engine.Scene);
		Engine.Run (0.2f);
		Assert.DoesNotContain (mud, Engine.Scene);
	}
}
