/*
 * Scene-wide manager that registers UI groups by index and steps each shown group through its show
 * and unshow states once per frame. ShowGroup finds a group object by its enum name, sets it to
 * Init and queues it. VV_Update then moves each queued group through Init, PreShow and Show. After
 * an unshow request from UnShowGroup or a CloseGroupRequest event, it moves the group through
 * ReadyToUnshow, Unshowing, Unshow and Destory, and then drops the entry. League properties are
 * kept as one entry per league kind in index order, and two FromGroup objects are reset on
 * alternating frames.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORTEVIO.App;
using TORTEVIO.Event;
using static TORTEVIO.Event.T.UI;
using TORTEVIO.Hash;
using TORTEVIO.R;
using TORTEVIO.RData.T;
using TORTEVIO.Scene;
using TORTEVIO.UI;
using TORTEVIO.UI.Controls;
using TORTEVIO.UI.Group;
using TORTEVIO.UI.K;
using TORTEVIO.UnityShare;
using TORTEVIO.Unity.Hierarchy;

using UnityEngine;

namespace TORTEVIO.UI
{
    public abstract class IUIVVMgr : IIVVMgrBehaviourTemplete<IUIVVMgr>
    {
        public UILeagueProperty[] LeagueProperties;

        public static IUIVVMgr s_uiVVMgr;

        protected abstract IUIVVMgr GetInstance();

        public FromGroup[] FromGroups;

        public abstract int GroupBegin();
        public abstract int GroupEnd();

        /// <summary>
        /// There is one slot per Group value, filled by IUIGroup.Start through RegisteGroup.
        /// </summary>
        protected IUIGroup[] _groups = new IUIGroup[Enum.Group.End];

        public List<ShowGroupInfo> _showGroupsInfo= new List<ShowGroupInfo>();

        protected abstract void VVMgr_Update();

        public static IUIVVMgr GetMgr()
        {
            // The lookup runs only after the UI main scene has loaded. If the loaded scenes hold
            // no instance or more than one, an error is logged, the cache stays null and the
            // search repeats on the next call.
            if (s_uiVVMgr == null)
            {
                if(App.Act.FindScene(Scene.K.MainScene.UI).isLoaded == false)
                {
                    return null;
                }

                List<IUIVVMgr> sis = Unity.Hierarchy.F.GetComponentsAtLoadedScene<IUIVVMgr>();
                if (sis.Count == 1)
                {
                    s_uiVVMgr = sis[0].GetInstance();
                }  
                else
                {
                    Debug.LogErrorFormat("현재 씬에서 UIVVMgr 개수가 {0}개 이다",sis.Count);
                }
            }
            return s_uiVVMgr;
        }

        public IUIGroup GetGroup(int groupIndex)
        {
            return _groups[groupIndex];
        }
        public void RegisteGroup(int groupIndex,IUIGroup group)
        {
            _groups[groupIndex] = group;
        }

        /// <summary>
        /// Rebuilds LeagueProperties so that index i holds the entry whose Kind is
        /// League.GetByIndex(i). A matching existing entry is reused where one exists, and a new
        /// one is created otherwise; an array that is already valid is left as it is.
        /// </summary>
        protected void InitWhenInvalid()
        {
            if (IsValidLeagueProperties() == false)
            {
                UILeagueProperty[] temp = LeagueProperties;
                LeagueProperties = new UILeagueProperty[Enum.League.End];
                for (int i = 0; i < LeagueProperties.Length; i++)
                {
                    if (temp != null)
                    {
                        UILeagueProperty nt = Array.Find<UILeagueProperty>(temp, v => v.Kind == Enum.League.GetByIndex(i));
                        LeagueProperties[i] = nt;
                    }

                    if (LeagueProperties[i] == null || LeagueProperties[i].Kind != Enum.League.GetByIndex(i))
                    {
                        LeagueProperties[i] = new UILeagueProperty();
                        LeagueProperties[i].SetKind(Enum.League.GetByIndex(i));
                    }
                }
            }
        }
        
        /// <summary>
        /// These default implementations do nothing, and derived managers may override them.
        /// </summary>
        public virtual void RegisteGroupExternFunction(string groupName, string funcName, Delegate del)
        {
        }

        public virtual void UnRegisteGroupExternFunction(string groupName)
        {
        }

        #region Valiate
        /// <summary>
        /// When the array is null or not Group.End long, it is resized and every element, including
        /// the kept ones, is set to defaultValue.
        /// </summary>
        private void MakeValidIfNot<T>(ref T[] value, T defaultValue)
        {
            if (value == null || value.Length != Enum.Group.End)
            {
                Array.Resize<T>(ref value, Enum.Group.End );
                for (int i = 0; i < value.Length; i++)
                {
                    value[i] = defaultValue;
                }
            }
        }

        /// <summary>
        /// Valid means exactly League.End entries, with each entry's Kind matching its index.
        /// </summary>
        private bool IsValidLeagueProperties()
        {
            if (LeagueProperties == null || LeagueProperties.Length != Enum.League.End)
            {
                return false;
            }

            for (int i = 0; i < LeagueProperties.Length; i++)
            {
                if (LeagueProperties[i].Kind != Enum.League.GetByIndex(i))
                {
                    return false;
                }
            }
            return true;
        }
        #endregion Valiate
        #region MonobehaviourEvent
        private void OnValidate()
        {
            InitWhenInvalid();
        }
        #endregion MonobehaviourEvent
        #region PublicFunc
        public void ShowGroup(K.Group group)
        {

            // early exit
            GameObject groupObj = Unity.Hierarchy.F.FindGameObjectByNameAtLoadedScenes(group.ToString());

            if (groupObj == null)
            {
                return;
            }

            ShowGroupInfo groupInfo = new ShowGroupInfo();
            groupInfo.Group = groupObj.GetComponent<IUIGroup>();

            // SetState(Init) also raises OnDisplay.Init, which activates the group object before
            // it is queued.
            groupInfo.Group.SetState(Group.K.State.Init);

            AddGroupToReadyForShow(groupInfo);
        }
      
        public void UnShowGroup(K.Group group)
        {
            // early exit
            GameObject groupObj = Unity.Hierarchy.F.FindGameObjectByNameAtLoadedScenes(group.ToString());

            if (groupObj == null)
            {
                return;
            }

            ShowGroupInfo groupInfo = new ShowGroupInfo();
            groupInfo.Group = groupObj.GetComponent<IUIGroup>();

            // Only groups in PreShow or Show react. The new info is not queued, so the group
            // advances only if its entry from ShowGroup is still in _showGroupsInfo.
            if(( groupInfo.Group.State == TORTEVIO.UI.Group.K.State.PreShow || groupInfo.Group.State == TORTEVIO.UI.Group.K.State.Show) )
            {
                groupInfo.Group.SetInitComplete(false);
                groupInfo.Group.SetState(Group.K.State.ReadyToUnshow);
            }
		}


        protected ShowGroupInfo GetGroupInfo(K.Group group)
        {
            // Returns the default value when no object with the group's name is loaded.
            ShowGroupInfo ret = default(ShowGroupInfo);

			// early exit
			GameObject groupObj = Unity.Hierarchy.F.FindGameObjectByNameAtLoadedScenes(group.ToString());

			if (groupObj == null)
			{
				return ret;
			}

			ShowGroupInfo groupInfo = new ShowGroupInfo();
			groupInfo.Group = groupObj.GetComponent<IUIGroup>();

            return groupInfo;
        }
		#endregion PublicFunc
		#region Private Function

        private bool AddGroupToReadyForShow(ShowGroupInfo groupState)
        {
            _showGroupsInfo.Add(groupState);
            return true;
        }

		#endregion
		#region VVEvent
		protected override void VV_Start()
        {
            InitWhenInvalid();

            VVMgr_Start();
        }
        #region MonobehaviourEvent
        protected override void VV_Update()
        {
            bool bDestroyChecked = false;
            for (int i = 0; i < _showGroupsInfo.Count; i++)
            {
                ShowGroupInfo infoFromList = _showGroupsInfo[i];
                Group.IUIGroup group =  infoFromList.Group;
                if (group == null)
                {
                    continue;
                }
                // Init is left according to the strategy. SkipPrevisible only changes the state.
                // ShowAtPrevisibleState also raises PreVisible, moves the group on screen and
                // plays the PreShow animations. ShowManualy does the same without moving the group
                // on screen. Any other strategy leaves the group in Init.
                if (group.State == Group.K.State.Init)
                {

                    GroupShowStrategy s = group.Property.GroupShowStrategy;
                    if (s == GroupShowStrategy.SkipPrevisible)
                    {
                        group.SetState(Group.K.State.PreShow);
                    }
                    else if (s == GroupShowStrategy.ShowAtPrevisibleState)
                    {
                        group.SetState(Group.K.State.PreShow);
                        group.OccureOnDisplayEvent(K.OnDisplay.PreVisible);
                        group.DisplayGameScreen( group.Property.SortingOrder);
                        group.PlayBasicAnimation(K.GroupBasicAnimation.PreShow);
                    }
                    else if (s == GroupShowStrategy.ShowManualy)
                    {
                        group.SetState(Group.K.State.PreShow);
                        group.OccureOnDisplayEvent(K.OnDisplay.PreVisible);
                        group.PlayBasicAnimation(K.GroupBasicAnimation.PreShow);
                    }
                }
                else if (group.State == Group.K.State.PreShow)
                {
                    GroupShowStrategy s = group.Property.GroupShowStrategy;
                    // animation done
                    if (group.IsAnimationDone(K.Animation.PreShow) == true)
                    {
                        // The counter grows only on frames where the PreShow animations are done,
                        // and it is not reset otherwise. So Show arrives on the fourth such frame:
                        // the counter goes 0, 1, 2, 3, and 3 > 2 passes.
                        if( group.PreShowToShowStateChangeCount > 2 )
                        {
                            group.SetState(Group.K.State.Show);

                            group.OccureOnDisplayEvent(K.OnDisplay.Visible);
                            group.PlayBasicAnimation(K.GroupBasicAnimation.Show);
                            // SkipPrevisible groups are moved on screen only now, at Show.
                            if (s == GroupShowStrategy.SkipPrevisible)
                            {
                                group.DisplayGameScreen( group.Property.SortingOrder);
                            }
                            group.PreShowToShowStateChangeCount = 0;
                        }
                        else
                        {
                            group.PreShowToShowStateChangeCount++;
                        }

                    }
                }
                else if (group.State == Group.K.State.ReadyToUnshow)
                {
                    GroupUnshowStrategy unshowStrategy = group.Property.GroupUnshowStrategy;
                    // UnshowAutomatic lets Unshowing finish on its own. UnshowManualy holds the
                    // group in Unshowing until something else calls SetInitComplete(true).
                    if (unshowStrategy == GroupUnshowStrategy.UnshowAutomatic)
                    {
                        group.SetInitComplete(true);
                    }
                    else if (unshowStrategy == GroupUnshowStrategy.UnshowManualy)
                    {
                        group.SetInitComplete(false);
                    }
                    group.SetState(Group.K.State.Unshowing);

                    group.PlayBasicAnimation(K.GroupBasicAnimation.Unshowing);
                }
                else if (group.State == Group.K.State.Unshowing)
                {
                    // init complete check when animation done
                    if (group.IsInitComplete)
                    {
                        // Completion is judged by the root child's Animator on layer 0, not by the
                        // control animations. No Animator, or no controller, counts as done.
                        bool animDone = false;
                        GameObject rootGo = group.GetRootGameObject();
                        Animator anim =  rootGo.GetComponent<Animator>();

                        // anim is null
                        if (anim == null || anim.runtimeAnimatorController == null )
                        {
                            animDone = true;
                        }
                        else if (anim.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1)
                        {
                            animDone = true;
                        }



                        if (animDone)
                        {
                            group.SetState(Group.K.State.Unshow);
                            group.OccureOnDisplayEvent(K.OnDisplay.Invisible);                        
                        }
                    }
                }
                else if (group.State == Group.K.State.Unshow)
                {
                    // Moves the canvas to its off-screen cell before marking the entry for
                    // removal.
                    group.UndisplayGameScreen();
                    group.SetState(Group.K.State.Destory);
                }
                else if (group.State == Group.K.State.Destory)
                {
                    //destory=> remove.
                    bDestroyChecked = true;
                    try
                    {
                        // The entry is only cleared here and is removed after the loop, so indices
                        // stay valid while iterating.
                        _showGroupsInfo[i] = default(ShowGroupInfo);
                    }
                    catch (Exception )
                    {
                    }
                }
            }

            if(bDestroyChecked)
            {
                // Drops every entry whose Group is null, including the cleared ones.
                _showGroupsInfo.RemoveAll( v=> v.Group ==null );
            }

            VVMgr_Update();


            int currentFrameCount = UnityEngine.Time.frameCount;
            // Example: frame 7 resets FromGroups[1] and frame 8 resets FromGroups[0], so each
            // buffer is reset every second frame.
            int frameCountMod2 = currentFrameCount % 2;

            FromGroups[frameCountMod2].Reset();
        }

        protected virtual void VVMgr_Start()
        {

        }
        #endregion MonobehaviourEvent
        protected override void VV_OnEventRegiste()
        {
            RegisteEvent<SimpleRequest>((SimpleRequest e) =>
            {
                if (e.Request == Hash.Act.Compute16(111, "Open_AddCoin", 0, 0))
                {
                }
            });
            RegisteEvent<CloseGroupRequest>((CloseGroupRequest e) => {

                if (e.UIGroup == null)
                {
                    // If several shown groups have the requested kind, the last one in the list is
                    // chosen.
                    for (int i = 0; i < _showGroupsInfo.Count; i++)
                    {
                        ShowGroupInfo infoFromList = _showGroupsInfo[i];
                        if (infoFromList.Group.GroupKind() == (int)e.GroupType)
                        {
                            e.UIGroup = infoFromList.Group;
                        }
                    }

                    if (e.UIGroup == null)
                        return;
                }

                for (int i = 0; i < _showGroupsInfo.Count; i++)
                {
                    ShowGroupInfo infoFromList = _showGroupsInfo[i];
                    if (infoFromList.Group == e.UIGroup)
                    {            
                        // Applies the same unshow request as UnShowGroup to every listed entry for
                        // that group.
                        if (( infoFromList.Group.State == TORTEVIO.UI.Group.K.State.PreShow || infoFromList.Group.State == TORTEVIO.UI.Group.K.State.Show) )
                        {
                            infoFromList.Group.SetInitComplete(false);
                            infoFromList.Group.SetState(Group.K.State.ReadyToUnshow);
                        }
                    }
                }
            });


        }

        protected override void VV_Awake()
        {
            // Both buffers are created and reset here, before VV_Update indexes them.
            FromGroups = new FromGroup[2];
            FromGroups[0] = new FromGroup(this);
            FromGroups[1] = new FromGroup(this);
            FromGroups[0].Reset();
            FromGroups[1].Reset();
        }

        protected override void VV_Validate()
        {
           
        }

        protected override void VV_MakeEditorInitState()
        {

        }
		#endregion VVEvent
    }
}
