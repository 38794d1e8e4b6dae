using UnityEngine;

namespace TORTEVIO.UnityShare
{
    /// <summary>
    /// UI界面监听事件挂载接口
    /// </summary>
    public interface IEventLisner
    {
        //当窗口在外面被创建的时候调用
        void OnRegisteLister();
        //清理所有事件监听挂载，当窗口被彻底销毁之前调用
        void OnDestoryLister();
    }



}
