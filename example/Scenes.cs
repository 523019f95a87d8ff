// The example's scenes, built in code as the engine would load them from the scene files: only the
// objects and public fields that the scripts use, named like the fields.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {

    // The script whose public handlers the current screen's buttons call; none in gameplay.
    public static MonoBehaviour screen;

    public static void Register() {
        Engine.Register(0, MainMenuScene);
        Engine.Register(1, LevelSelectionScene);
        Engine.Register(2, GameplayScene);
        Engine.Register(3, GameOverScene);
    }

    static GameObject Obj(string name, GameObject parent = null, bool active = true) {
        var obj = new GameObject(name, active);
        if (parent != null) obj.transform.parent = parent.transform;
        return obj;
    }

    static void MainMenuScene() {
        var menu = Obj("MainMenu").AddComponent<MainMenu>();
        menu.buttonClick = Obj("buttonClick").AddComponent<AudioSource>();
        menu.settingsDetail = Obj("settingsDetail", active: false);
        menu.cross = Obj("cross", active: false);
        menu.sensitivityText = Obj("sensitivityText").AddComponent<Text>();
        menu.privevioGames = Obj("privevioGames", active: false);
        screen = menu;
    }

    // 30 level buttons in order, each with child 0 a label and child 1 its lock.
    static void LevelSelectionScene() {
        var levels = Obj("LevelSelection").AddComponent<LevelSelection>();
        levels.buttonClick = Obj("buttonClick").AddComponent<AudioSource>();
        levels.LoadingScreen = Obj("LoadingScreen", active: false);
        levels.selectLevel = Obj("selectLevel");
        for (int i = 1; i <= 30; i++) {
            var button = Obj("Level" + i, levels.selectLevel);
            Obj("Label" + i, button);
            Obj("Lock" + i, button);
        }
        screen = levels;
    }

    // A lion left alone attacks: Lion1 after about 12 s, Lion2 after about 18 s; Animal comes
    // within 2.2 of the player after about 7 s.
    static void GameplayScene() {
        screen = null;
        var player = Obj("Player");
        var bullet = Obj("Bullet");
        bullet.tag = "Bullet";
        bullet.AddComponent<Collider>();
        bullet.AddComponent<Gameplay>();
        Lion(1, new Vector3(0, 0, 40), player);
        Lion(2, new Vector3(0, 0, -60), player);

        var animal = Obj("Animal");
        animal.transform.position = new Vector3(30, 0, 0);
        var chase = animal.AddComponent<NavmeshTarget>();
        chase.navMeshAgent = animal.AddComponent<NavMeshAgent>();
        chase.navMeshAgent.speed = 1;
        animal.AddComponent<Animation>();
        chase.target = player.transform;
        chase.runTime = 2;
        chase.runSpeed = 5;
    }

    static void Lion(int number, Vector3 position, GameObject player) {
        var lion = Obj("Lion" + number);
        lion.transform.position = position;
        var chase = lion.AddComponent<NavmeshLionTarget>();
        chase.navMeshAgent = lion.AddComponent<NavMeshAgent>();
        chase.navMeshAgent.speed = 1.5f;
        lion.AddComponent<Animation>();
        chase.target = player.transform;
        chase.AttackingDistance = 3;
        chase.runTime = 3;
        chase.lionAttacked = Obj(lion.name + " roar", lion).AddComponent<AudioSource>();
        chase.lionDie = Obj(lion.name + " die", lion).AddComponent<AudioSource>();
        HitBox(lion, "Head").AddComponent<LionHeadScript>().Lion = lion;
        HitBox(lion, "Body").AddComponent<LionScript>().Lion = lion;
    }

    // Child 0 is the blood, hidden until a hit.
    static GameObject HitBox(GameObject lion, string tag) {
        var box = Obj(lion.name + " " + tag.ToLower(), lion);
        box.tag = tag;
        box.AddComponent<Collider>();
        Obj(box.name + " blood", box, false);
        return box;
    }

    static void GameOverScene() {
        var over = Obj("GameOver").AddComponent<GameOver>();
        over.ButtonClick = Obj("ButtonClick").AddComponent<AudioSource>();
        over.gameOver = Obj("gameOver", active: false);
        over.levelCleared = Obj("levelCleared", active: false);
        over.nextBtn = Obj("nextBtn", over.levelCleared);
        over.RateUsScreen = Obj("RateUsScreen", active: false);
        over.LoadingScreen = Obj("LoadingScreen", active: false);
        over.allLevelsCleared = Obj("allLevelsCleared", active: false);
        screen = over;
    }
}
