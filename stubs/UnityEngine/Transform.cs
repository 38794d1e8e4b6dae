// Stand-in for the Unity engine (UnityEngine assembly): not Unity, only the members the game's code calls.
// Transform / RectTransform: the object hierarchy (parent, ordered children, find by path) and placement.
// Simplification: a RectTransform's anchoredPosition is its localPosition's x/y (the anchor reference
// point is taken to be the parent's pivot); rect size = sizeDelta + anchor span * parent rect size.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal Transform m_parent;
        internal readonly List<Transform> m_children = new List<Transform>();
        internal Vector3 m_localPosition;
        internal Quaternion m_localRotation = Quaternion.identity;
        internal Vector3 m_localScale = Vector3.one;

        public Transform parent { get { return m_parent; } set { SetParent(value, true); } }
        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays) { Engine.SetParent(this, p, worldPositionStays); }
        public int childCount { get { return m_children.Count; } }
        public Transform GetChild(int index)
        {
            if (index < 0 || index >= m_children.Count) throw new UnityException("Transform child out of bounds");
            return m_children[index];
        }
        public Transform Find(string n)
        {
            var t = this;
            foreach (var part in n.Split('/'))
            {
                if (part.Length == 0) continue;
                Transform next = null;
                foreach (var c in t.m_children) if (c.gameObject.name == part) { next = c; break; }
                if (next == null) return null;
                t = next;
            }
            return t;
        }
        [Obsolete] public Transform FindChild(string n) { return Find(n); }
        internal bool IsChildOf(Transform p) { for (var t = this; t != null; t = t.m_parent) if (t == p) return true; return false; }

        List<Transform> Siblings { get { return m_parent != null ? m_parent.m_children : (gameObject.m_scene != null ? gameObject.m_scene.roots : null); } }
        public void SetAsFirstSibling()
        {
            var s = Siblings; if (s == null) return;
            s.Remove(this);
            s.Insert(0, this);
        }

        public Vector3 localPosition { get { return m_localPosition; } set { m_localPosition = value; } }
        public Quaternion localRotation { get { return m_localRotation; } set { m_localRotation = value; } }
        public Vector3 localScale { get { return m_localScale; } set { m_localScale = value; } }

        internal Vector3 lossyScale { get { return m_parent == null ? m_localScale : Vector3.Scale(m_parent.lossyScale, m_localScale); } }
        public Quaternion rotation
        {
            get { return m_parent == null ? m_localRotation : m_parent.rotation * m_localRotation; }
            set { m_localRotation = m_parent == null ? value : Quaternion.Inverse(m_parent.rotation) * value; }
        }
        public Vector3 position
        {
            get { return m_parent == null ? m_localPosition : m_parent.TransformPoint(m_localPosition); }
            set { m_localPosition = m_parent == null ? value : m_parent.InverseTransformPoint(value); }
        }
        internal Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
        internal Vector3 InverseTransformPoint(Vector3 p)
        {
            var s = lossyScale;
            var v = Quaternion.Inverse(rotation) * (p - position);
            return new Vector3(s.x == 0 ? 0 : v.x / s.x, s.y == 0 ? 0 : v.y / s.y, s.z == 0 ? 0 : v.z / s.z);
        }
        public void Rotate(Vector3 eulers) { m_localRotation = m_localRotation * Quaternion.Euler(eulers); }

        internal virtual void CopyLayoutFrom(Transform o)
        {
            m_localPosition = o.m_localPosition; m_localRotation = o.m_localRotation; m_localScale = o.m_localScale;
        }
    }

    public class RectTransform : Transform
    {
        public enum Axis { Horizontal = 0, Vertical = 1 }

        Vector2 m_anchorMin = new Vector2(0.5f, 0.5f), m_anchorMax = new Vector2(0.5f, 0.5f);
        Vector2 m_sizeDelta = new Vector2(100f, 100f), m_pivot = new Vector2(0.5f, 0.5f);

        public Vector2 anchorMin { get { return m_anchorMin; } set { m_anchorMin = value; } }
        public Vector2 anchorMax { get { return m_anchorMax; } set { m_anchorMax = value; } }
        public Vector2 sizeDelta { get { return m_sizeDelta; } set { m_sizeDelta = value; } }
        public Vector2 pivot { get { return m_pivot; } set { m_pivot = value; } }
        public Vector2 anchoredPosition
        {
            get { return new Vector2(m_localPosition.x, m_localPosition.y); }
            set { m_localPosition = new Vector3(value.x, value.y, m_localPosition.z); }
        }

        Vector2 ParentSize
        {
            get
            {
                var p = m_parent as RectTransform;
                return p != null ? new Vector2(p.rect.width, p.rect.height) : new Vector2(Screen.width, Screen.height);
            }
        }
        Vector2 Size { get { var ps = ParentSize; return new Vector2(m_sizeDelta.x + (m_anchorMax.x - m_anchorMin.x) * ps.x, m_sizeDelta.y + (m_anchorMax.y - m_anchorMin.y) * ps.y); } }
        public Rect rect { get { var s = Size; return new Rect(-m_pivot.x * s.x, -m_pivot.y * s.y, s.x, s.y); } }

        public void SetSizeWithCurrentAnchors(Axis axis, float size)
        {
            var ps = ParentSize;
            int i = (int)axis;
            var sd = m_sizeDelta;
            sd[i] = size - (m_anchorMax[i] - m_anchorMin[i]) * ps[i];
            m_sizeDelta = sd;
        }

        internal override void CopyLayoutFrom(Transform o)
        {
            base.CopyLayoutFrom(o);
            var r = o as RectTransform;
            if (r == null) return;
            m_anchorMin = r.m_anchorMin; m_anchorMax = r.m_anchorMax; m_sizeDelta = r.m_sizeDelta; m_pivot = r.m_pivot;
        }
    }

    public class UnityException : Exception
    {
        public UnityException() { }
        public UnityException(string message) : base(message) { }
    }
}
