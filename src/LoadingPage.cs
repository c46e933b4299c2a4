/*
 * Loads the GameHall scene in the background while showing its progress on a slider and a text
 * label. Activation is held back until progress reaches 0.9 and a key is pressed. Awake resets the
 * bar and starts the coroutine, which polls the operation once per frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/**
 * 继承 MonoBehaviour类
 * 处理加载界面相关逻辑
 */
public class LoadingPage : MonoBehaviour {
    public Slider progressBar; //进度条引用
    public Text text;
    /**
     * 脚本实例被载入时调用。
     * Awake用于在游戏开始之前初始化变量或游戏状态。在脚本整个生命周期内它仅被调用一次。
     */
    private void Awake() {
       //这里简单设置加载界面显示后马上加载另一个场景
        Debug.Log("开始LoadScene");
        //设置加载场景的线程优先级为高
        Application.backgroundLoadingPriority = ThreadPriority.High;
        //将进度条重置至0%
        progressBar.value = 0;
        //启动携程 ，无多线程开销
        StartCoroutine(processLoading());
    }
    //加载方法
    IEnumerator processLoading()
    {
        //通过 SceneManager.LoadSceneAsync()动态的读取指定的场景
        AsyncOperation op = SceneManager.LoadSceneAsync("GameHall");
        /*  
            op.allowSceneActivation     
        说明：
            false：不允许自动跳转到下一场景
            true：允许自动跳转到下一场景
        */
        op.allowSceneActivation = false;
        // With allowSceneActivation false, isDone stays false once progress stops at 0.9, so this
        // loop keeps polling input until a key releases the scene.
        while(!op.isDone){
            //op.progress 获取场景加载的进度 他在0~0.9f波动  都加载完成就会大于等于0.9f
            progressBar.value = op.progress;
            // For example, progress 0.45 shows "45%".
            text.text = (op.progress*100) + "%"; //将进度条数值和文本改为op处理场景动作的百分比
            // Once this holds, the values set just above are overwritten every frame, so the bar
            // stays full.
            if(op.progress>=0.9f){  //根据不同的机型进度可能是0.0-0.9，0.0-1.0，大于等于0.9说明都加载完成了
                progressBar.value = 1f;
                text.text = "Press Any Key";
               
                //按下任意键进入游戏
                if(Input.anyKeyDown){ 
                    //允许场景跳转 op.allowSceneActivation = true进入GameHall场景
                    op.allowSceneActivation = true;//为false时永远不会进入GameHall场景
                }
            }
            yield return null; //等待下一帧
        }
    } 
}
