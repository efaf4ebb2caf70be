/*
 * Serves as a shared hub of callback slots so that scene components reach each other without
 * direct references. Each property only stores or returns one delegate, and Instance finds the
 * scene's ZkDc and caches it. Components register their own methods, typically in Start, and
 * others invoke them later. ZkAticle3GameLogic fills the Aticle3 timing, press-out and start-game
 * slots, and ZkKillButton fills the time and progress slots. Slots begin null, and invoking an
 * unset one throws NullReferenceException, so registration must come first. Assigning a slot
 * replaces the previous handler rather than adding to it.
 */
using UnityEngine;

public class ZkDc : MonoBehaviour
{
    public delegate void ZkMainBackDelegate();
    public delegate void Aticle2Delegate();
    public delegate void Scene5Delegate();

    private ZkMainBackDelegate gZkMainBackDelegateHandler = null;
    private Aticle2Delegate gAticle2DelegateHandler = null;
    private Scene5Delegate gScene5DelegateHandler = null;
    /** 清除害虫回调*/
    public delegate void KillPestsDelegate();

    /** 敌人死亡回调 */
    private KillPestsDelegate gKillPestsHandler = null;
    /// <summary>
    /// The handler receives a flag instead of taking no arguments.
    /// </summary>
    public delegate void EnemyDelegate(bool isDead);
    private EnemyDelegate gEnemyHandler = null;
    public delegate void Aticle3Delegate();

    /// <summary>
    /// Fired by ZkAticle3GameLogic at the start of each of the seven rounds.
    /// </summary>
    private Aticle3Delegate gStartGameHandler = null;
    /// <summary>
    /// Bound to ZkAticle3GameLogic.ZkAticle3ReadyStart. The fail page and the final grade page call
    /// it to begin a fresh run.
    /// </summary>
    private Aticle3Delegate gAticle3StartGameHandler = null;
    /// <summary>
    /// Called when a round's clock should start; it feeds Time.time into the game logic.
    /// </summary>
    private Aticle3Delegate gAticle3StartTimingHandler = null;
    private Aticle3Delegate gAticle3EndTimingHandler = null;
    private Aticle3Delegate gAticle3PressOutHandler = null;

    public delegate void Aticle3ShowTimeDelegate(int num);
    /// <summary>
    /// Receives elapsed milliseconds every frame while a round is timed.
    /// </summary>
    private Aticle3ShowTimeDelegate gAticle3ShowTimeHandler = null;

    public delegate void Aticle3ShowProgressDelegate(int progress);
    private Aticle3ShowProgressDelegate gAticle3ShowProgressHandler = null;

    /// <summary>
    /// Because ZkDc is a Unity object, a destroyed cached instance compares equal to null, so
    /// Instance searches again after the old one is gone.
    /// </summary>
    private static ZkDc gUIInstance = null;
    
    public static ZkDc Instance()
    {
        if (gUIInstance == null)
        {
            // Returns null when no active ZkDc exists, and callers then throw on their first slot
            // access.
            gUIInstance = (ZkDc)FindObjectOfType(typeof(ZkDc));
        }
        return gUIInstance;
    }

    public ZkMainBackDelegate ZkBack2MainMenu
    {
        get
        {
            return gZkMainBackDelegateHandler;
        }
        set
        {
            gZkMainBackDelegateHandler = value;
        }
    }

    public Aticle2Delegate ZkP2StartGame
    {
        get
        {
            return gAticle2DelegateHandler;
        }
        set
        {
            gAticle2DelegateHandler = value;
        }
    }

    public Scene5Delegate Scene5StartGame
    {
        get
        {
            return gScene5DelegateHandler;
        }
        set
        {
            gScene5DelegateHandler = value;
        }
    }

    public KillPestsDelegate KillPestsHandler
    {
        get
        {
            return gKillPestsHandler;
        }
        set
        {
            gKillPestsHandler = value;
        }
    }

    public EnemyDelegate EnemyHandler
    {
        get
        {
            return gEnemyHandler;
        }
        set
        {
            gEnemyHandler = value;
        }
    }

    public Aticle3Delegate StartGameHandler
    {
        get
        {
            return gStartGameHandler;
        }
        set
        {
            gStartGameHandler = value;
        }
    }
    
    public Aticle3Delegate Aticle3StartTimingHandler
    {
        get
        {
            return gAticle3StartTimingHandler;
        }
        set
        {
            gAticle3StartTimingHandler = value;
        }
    }
    
    public Aticle3Delegate Aticle3EndTimingHandler
    {
        get
        {
            return gAticle3EndTimingHandler;
        }
        set
        {
            gAticle3EndTimingHandler = value;
        }
    }
    
    public Aticle3Delegate Aticle3PressOutHandler
    {
        get
        {
            return gAticle3PressOutHandler;
        }
        set
        {
            gAticle3PressOutHandler = value;
        }
    }
    
    public Aticle3Delegate Aticle3StartGameHandler
    {
        get
        {
            return gAticle3StartGameHandler;
        }
        set
        {
            gAticle3StartGameHandler = value;
        }
    }

    public Aticle3ShowTimeDelegate Aticle3ShowTimeHandler
    {
        get
        {
            return gAticle3ShowTimeHandler;
        }
        set
        {
            gAticle3ShowTimeHandler = value;
        }
    }

    public Aticle3ShowProgressDelegate Aticle3ShowProgressHandler
    {
        get
        {
            return gAticle3ShowProgressHandler;
        }
        set
        {
            gAticle3ShowProgressHandler = value;
        }
    }

    void Start()
    {
    }

    void Update()
    {
    }
}
