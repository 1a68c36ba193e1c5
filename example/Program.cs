using System;
using UnityEngine;
using UnityEngine.UI;
using Z;

/// <summary>
/// Does the host's part: builds the objects of the menu (build index 0) and game (1) scenes, wires
/// them as the inspector would, and plays them on the host events typed on standard input.
/// </summary>
public class Program
{
    public static void Main()
    {
        RegisterScenes();
        Player.LoadScene(0);
        Host.Run(Console.In);
    }

    public static void RegisterScenes()
    {
        Player.scenes.Clear();
        Player.scenes.Add(Menu);
        Player.scenes.Add(Game);
    }

    static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.SetParent(parent?.transform);
        gameObject.SetActive(active);
        return gameObject;
    }

    static T Add<T>(string name, GameObject parent = null, bool active = true) where T : Component, new()
    {
        return Make(name, parent, active).AddComponent<T>();
    }

    static void Menu()
    {
        MainMenuController menu = Add<MainMenuController>("MainMenuController");
        menu._scoreText = Add<Text>("HighScoreText", menu.gameObject);
        menu._CointText = Add<Text>("CoinsText", menu.gameObject);
        menu._DistanceText = Add<Text>("DistanceText", menu.gameObject);

        ModeSelection modes = Add<ModeSelection>("ModeSelection");
        modes._dayMode = new Item { price = 0 };
        modes._nightMode = new Item { price = 1000 };
        modes._LockImage = Add<Image>("LockImage", modes.gameObject);
        modes._LockDlg = Make("LockDialog", modes.gameObject, false);
        modes._LockDLgText = Add<Text>("LockDialogText", modes._LockDlg);
        modes._MaximumDistanceText = Add<Text>("BestDistanceText", modes.gameObject);

        EscapeKeyHandler escape = Add<EscapeKeyHandler>("EscapeKeyHandler");
        escape._ObjectsToEnable = new[] { Make("QuitDialog", null, false) };
        escape._ObjectsToDisable = new GameObject[0];
    }

    static void Game()
    {
        Environment environment = Add<Environment>("Environment");
        environment.mainLight = Make("MainLight", environment.gameObject);
        environment.skydome = Make("SkyDome", environment.gameObject);

        GamePlayManager gamePlay = Add<GamePlayManager>("GamePlayManager");
        gamePlay._SuccessDialouge = Make("SuccessDialog", gamePlay.gameObject, false);
        gamePlay._FailDialouge = Make("FailDialog", gamePlay.gameObject, false);
        gamePlay._Emeny = Make("Enemy");
        GameTime time = Add<GameTime>("GameTime");
        time.timeText = Add<Text>("TimeText", time.gameObject);
        time.timeBar = Add<Image>("TimeBar", time.gameObject);
        time._gamePlayManager = gamePlay;
        gamePlay._GameTime = time;

        GameObject player = Make("Player");
        player.AddComponent<BoxCollider>();
        Health health = player.AddComponent<Health>();
        player.AddComponent<BodyCollision>()._health = health;
        HealthManager healthManager = player.AddComponent<HealthManager>();
        healthManager._GamePlayManager = gamePlay;
        healthManager._PlayerHealth = health;
        gamePlay._FPH_PlayerController = player.AddComponent<FPH_PlayerController>();
        ScaleBarByHealth healthBar = Add<ScaleBarByHealth>("HealthBar", player);
        healthBar._health = health;
        healthBar._bar = healthBar.gameObject.AddComponent<Image>();
        healthBar._text = healthBar.gameObject.AddComponent<TextMesh>();

        ScoreManager score = Add<ScoreManager>("ScoreManager");
        score.scoreText = Add<Text>("ScoreText", score.gameObject);

        VehicalManager vehicles = Add<VehicalManager>("VehicalManager");
        vehicles.smgr = score;
        vehicles.vehicals = new[] { Vehicle("Car", vehicles.gameObject), Vehicle("Truck", vehicles.gameObject) };

        LevelManager levels = Add<LevelManager>("LevelManager");
        levels._GamePlayManager = gamePlay;
        levels.SuccessDialouge = gamePlay._SuccessDialouge;
        levels.failDialouge = gamePlay._FailDialouge;
        levels._Enmy = gamePlay._Emeny;
        levels._TimeActivetor = time.gameObject;
        for (int i = 1; i <= 8; i++)
        {
            GameObject level = Add<LinkedLevels>("Level" + i, levels.gameObject).gameObject;
            RemoveIceObjective first = Area("L" + i + "Area1", level, true);
            first.next = Area("L" + i + "Area2", level, false).gameObject;
            first.next.GetComponent<RemoveIceObjective>().isLastObjective = true;
        }
        levels._ObjectiveManager = Add<ObjectiveManager>("ObjectiveManager");

        GameObject tasks = Make("LevelTasks");
        levels._DoorLevel_1 = Add<DoorScript>("Door1", tasks);
        levels._DoorLevel_1.openText = Add<Text>("Door1Text", levels._DoorLevel_1.gameObject);
        levels.Gb_Level_1 = new[] { Make("IceWall1", tasks) };
        levels._Book = Make("Book2", tasks, false);
        levels._lightBeam = Make("LightBeam2", tasks, false);
        levels._Bottle_l3 = Make("Bottle3", tasks);
        levels._lightBeam_l3 = Make("LightBeam3", tasks, false);
        levels.Closet_door_l3 = Add<Door_Open_Active_GB>("ClosetDoor3", tasks);
        levels._Coffin_Level_4 = Make("Coffin4", tasks);
        levels._SpellBook_Level_5 = Make("SpellBook5", tasks, false);
        levels._LightBeam_Level_5 = Make("LightBeam5", tasks, false);
        levels._LightBeam_Level_6 = Make("LightBeam6", tasks);
        levels._Candel_Level_6 = Make("Candle6", tasks);
        levels._Door_Level_6 = Add<Door_Open_Active_GB>("Door6", tasks);
        levels._Door_Level_6.AbleToDo = true;
        levels._LightBeam_Level_7 = Make("LightBeam7", tasks, false);
        levels._Rope_Level_7 = Make("Rope7", tasks, false);
        levels._Door_Level_7 = Add<Door_Open_Active_GB>("Door7", tasks);
        levels._LightBeam_Level_8 = Make("LightBeam8", tasks, false);
        levels._beap_Level_8 = Make("Beap8", tasks, false);

        EscapeKeyHandler escape = Add<EscapeKeyHandler>("EscapeKeyHandler");
        escape._ObjectsToEnable = new[] { Make("PausePanel", null, false) };
        escape._ObjectsToDisable = new[] { levels._UI_Controls = Make("UIControls") };
    }

    // Its controls sit under a parent that holds the vehicle's Canvas.
    static Vehicle Vehicle(string name, GameObject parent)
    {
        Vehicle vehicle = Add<Vehicle>(name, parent);
        GameObject ui = Make(name + "UI", vehicle.gameObject);
        ui.AddComponent<Canvas>();
        vehicle.VehicleControls = Make(name + "Controls", ui);
        vehicle.VehicleCameras = Make(name + "Cameras", vehicle.gameObject);
        vehicle.DriverCharacter = Make(name + "Driver", vehicle.gameObject);
        vehicle.enableOnActive = new[] { Make(name + "Lights", vehicle.gameObject, false) };
        vehicle.DisableOnActive = new[] { Make(name + "Cover", vehicle.gameObject) };
        return vehicle;
    }

    // A trigger area whose child 0 is the ice sheet holding the cubes.
    static RemoveIceObjective Area(string name, GameObject level, bool active)
    {
        RemoveIceObjective area = Add<RemoveIceObjective>(name, level, active);
        area.gameObject.AddComponent<BoxCollider>();
        area.NumberOFBlockToRemove = 2;
        area.areaName = name;
        GameObject ice = Make(name + "Ice", area.gameObject);
        for (int i = 1; i <= 3; i++)
        {
            Make(name + "Cube" + i, ice);
        }
        return area;
    }
}
