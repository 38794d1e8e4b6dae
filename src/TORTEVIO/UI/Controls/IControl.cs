/*
 * Base class for UI control components. Each control finds its group on its own or a parent
 * GameObject and gets its type from the subclass. On Unity's Start it registers with that group
 * and then runs the subclass's Init_Inner. Group and type are resolved on first use and cached,
 * and a control under a scroll list takes its key index from the scroll item.
 */
using UnityEngine;
using TORTEVIO.UI.K;
using System.Collections.Generic;
using TORTEVIO.UI.T;
using TORTEVIO.UI.Group;
using TORTEVIO.RData;
using TORTEVIO.UI.Controls;

namespace TORTEVIO.UI.Controls
{
    [DisallowMultipleComponent]
    public abstract class IControl : MonoBehaviour, TORTEVIO.UnityShare.IMakeEditorInitState
    {
        /// <summary>
        /// 그룹은 자식 모두를 그룹키 순서로 배열해버린다.
        /// 자신이 그룹내에서 몇 번째 인가?
        /// 에디터셋이 아닌, 2중구조를 위해서도 여기서 구함
        /// </summary>
        private int _myIndexAtKeys;
        public int MyIndexAtKeys
        {
            get
            {
                // Zero doubles as "not yet computed", so a real index of 0 is looked up again on
                // every read. A non-zero result is kept, so SetScrollItem must be called before
                // the first read.
                if( _myIndexAtKeys == 0 && UIGroup != null )
                {
                    if ( IsScrollItem )
                    {
                        this._myIndexAtKeys = ScrollItem.TextToGroupKeysIndex(this.name);
                    }
                    else
                    {
                        this._myIndexAtKeys = UIGroup.TextToGroupKeysIndex(this.transform);
                    }
                }

                return _myIndexAtKeys;
            }
        }

        private IUIGroup _uiGroup;
        public IUIGroup UIGroup
        {
            get
            {
                if( _uiGroup == null )
                {
                    // Searches this GameObject and its parents. A found group is cached, while a
                    // null result is retried on the next read.
                    _uiGroup = GetComponentInParent<IUIGroup>();
                }

                return _uiGroup;
            }            
        }

        private TORTEVIO.UI.K.ControlType _controlType;
        public TORTEVIO.UI.K.ControlType ControlType
        {
            get
            {
                // None marks the cache as empty, so a subclass that returns None is asked again on
                // every read.
                if (_controlType == TORTEVIO.UI.K.ControlType.None) _controlType = InnerGetControlType();
                return _controlType;
            }
        }

        [UnityEngine.HideInInspector]
        public List<ControlAnimation> ControlAnimations;

        /// <summary>
        /// 애니메이션 필드를 올리지 않음 true이면
        /// </summary>
        public bool IsAnimationIndependent = false;

        // 스크롤 밑에 붙임
        private IScrollItem _scrollItem = null;
        public IScrollItem ScrollItem { get { return _scrollItem; } }

        public bool IsScrollItem { get { return _scrollItem != null; } }

        public void SetScrollItem( IScrollItem rhs )
        {
            _scrollItem = rhs;
        }

        public Ty GetOrAddComponent<Ty>() where Ty : Component
        {
            Ty c = gameObject.GetComponent<Ty>();
            if (c == null) c = gameObject.AddComponent<Ty>();

            return c;
        }

        private void Start()
        {
            // The group is told about the control first, then the optional registration runs, and
            // Init_Inner runs last. With no IUIGroup on this or a parent GameObject, this line
            // throws NullReferenceException.
            UIGroup.InitControl(ControlType, this);
            if (IsAnimationIndependent)
            {
                UIGroup.RegistefixedScaleFromRootControl(TORTEVIO.UI.Group.K.State.PreShow, this);
            }

            Init_Inner();            
        }

        protected abstract TORTEVIO.UI.K.ControlType InnerGetControlType();
        protected abstract void Init_Inner();
    }
}
