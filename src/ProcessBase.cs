/*
 * Base for process steps. Initialization stores the main controller and can be overridden.
 */
using UnityEngine;

//过程基类
public class ProcessBase : MonoBehaviour {

    internal MainController m_mainController;

    internal virtual void Initialization(MainController mainController) {
        m_mainController = mainController;
    }
}
