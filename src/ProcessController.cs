/*
 * Holds the top-level process state and a reference to the current process object. Initialization
 * stores the main controller, sets the state to start and calls SetProcess. SetProcess destroys
 * the current process's GameObject if there is one, then calls ChangeProcess, which takes no
 * action for either state in this class. A separate static UiState records which screen is
 * showing.
 */
using UnityEngine;
using LitJson;
using UnityEngine.UI;

//游戏状态控制
public class ProcessController : MonoBehaviour {

    /// <summary>
    /// Instance is assigned in the constructor, which runs whenever the object is constructed,
    /// earlier than Awake.
    /// </summary>
    public ProcessController() { Instance = this; }
    public static ProcessController Instance = null;

    public static int uiId;
    public enum ProcessState : byte {
            start = 0,//主程序开始
            end = 1,//主程序结束
        }
    //主体状态
    protected byte m_processState; //每个状态下的子状态
    public virtual byte ProcessStateMemory {
        get { return m_processState; }
        set { m_processState = value; }
    }

    protected ProcessBase m_currentProcess;

    protected MainController m_mainController;

    #region 模块初始化
    internal virtual void Initialization(MainController mainController) {
        m_mainController = mainController;
        m_processState = (byte)ProcessController.ProcessState.start;
        SetProcess(ProcessStateMemory);
    }

    /// <summary>
    /// 设置进程
    /// </summary>
    /// <param name="state"></param>
    internal virtual void SetProcess(byte state) {
        m_processState = state;
        if (m_currentProcess != null) {
            DesProcess(m_currentProcess);
        }
        ChangeProcess();
    }

    /// <summary>
    /// 改变状态
    /// </summary>
    internal virtual void ChangeProcess() {
        switch (ProcessStateMemory) {
            case 0: break;
            case 1: break;
        }
    }
    #endregion

    #region ProcessState
    #endregion

    #region 流程管理
    /// <summary>
    /// 根据过程名创建一个过程
    /// </summary>
    /// <param name="processName">过程名</param>
    internal virtual void CreateProcessByProcessPrefabName(string processName) {
        // Gets an instantiated prefab by name from the main controller's resource loader. The
        // object must carry a ProcessBase component, which becomes m_currentProcess and is
        // initialized with the main controller. The previous process object is destroyed only
        // through SetProcess.
        GameObject mProcessObj = m_mainController.XMLResourcesControllerMemory.GetIniPrefabResourceByName(processName);

        m_currentProcess = mProcessObj.GetComponent<ProcessBase>();
        m_currentProcess.Initialization(m_mainController);
    }

    /// <summary>
    /// 删除一个过程
    /// </summary>
    /// <param name="process">过程</param>
    internal virtual void DesProcess(ProcessBase process) {
        Destroy(process.gameObject);
    }
    #endregion
    //----------------------UIState-----------------------
    public enum UiState : int {
        FengMian = 0,
        Lobby = 1,
        Chengjiu = 2,
        LevelMap = 3,
        LevelInfo = 4,
        Gaming = 5,
        Pause = 6,
        Failed = 7,
        Succeed = 8,
    }

    public static UiState curUiState = UiState.FengMian;
}
