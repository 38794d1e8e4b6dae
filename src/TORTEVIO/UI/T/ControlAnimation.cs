/*
 * Serializable pairing of an animator controller, the animation kind it plays for, and the control
 * it targets. IUIGroup.InitControl binds the control through SetControl. The group skips entries
 * whose kind is None or whose controller or control is missing.
 */
using System;
using UnityEngine;
using TORTEVIO.UI.Controls;
using TORTEVIO.UI.K;

namespace TORTEVIO.UI.T
{
    [Serializable]
    public class ControlAnimation
    {
		[SerializeField] private RuntimeAnimatorController _animationControl;
		[SerializeField] private K.Animation _animationKind;
		[SerializeField] private IControl _control;

        public RuntimeAnimatorController AnimationControl { get{ return _animationControl; } }
        public void SetAnimationControl( RuntimeAnimatorController rhs){ _animationControl = rhs; }

        public K.Animation AnimationKind { get{ return _animationKind; } }
        public void SetAnimationKind( K.Animation rhs){ _animationKind = rhs; }

        public IControl Control { get{ return _control; } }
        public void SetControl( IControl rhs){ _control = rhs; }
    }
}
