// Stand-in for the Unity engine's Transform: a real parent/child tree with local and world
// position, rotation and scale. Re-parenting activates or deactivates the moved subtree as Unity does.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent
        {
            get { return parentTransform; }
            set { SetParent(value); }
        }

        public void SetParent(Transform newParent) { SetParent(newParent, true); }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            if (ReferenceEquals(newParent, parentTransform)) return;
            Vector3 world = position;
            var before = Player.ActivitySnapshot(gameObject);
            if (parentTransform != null) parentTransform.children.Remove(this);
            parentTransform = newParent;
            if (newParent != null) newParent.children.Add(this);
            // Only the world position is kept. Unity, when worldPositionStays is true, also
            // adjusts the local rotation and scale so that world rotation and scale stay the same.
            // Here those remain local, so they change with the new parent.
            if (worldPositionStays) position = world;
            Player.ApplyActivityChange(before);
        }

        internal void RemoveChild(Transform child) { children.Remove(child); child.parentTransform = null; }

        internal List<Transform> Children() { return new List<Transform>(children); }

        internal IEnumerable<GameObject> SelfAndDescendants()
        {
            yield return gameObject;
            foreach (Transform c in Children())
                foreach (GameObject g in c.SelfAndDescendants())
                    yield return g;
        }

        public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        public Transform Find(string path)
        {
            Transform current = this;
            foreach (string part in path.Split('/'))
            {
                Transform next = null;
                foreach (Transform c in current.children)
                    if (!c.destroyed && c.gameObject.name == part) { next = c; break; }
                if (next == null) return null;
                current = next;
            }
            return current;
        }

        public Transform FindChild(string path) { return Find(path); }

        public bool IsChildOf(Transform other)
        {
            for (Transform t = this; t != null; t = t.parentTransform)
                if (ReferenceEquals(t, other)) return true;
            return false;
        }

        public void DetachChildren()
        {
            foreach (Transform c in Children()) c.parent = null;
        }

        public IEnumerator GetEnumerator() { return Children().GetEnumerator(); }

        Vector3 LossyScale { get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.LossyScale, localScale); } }

        public Vector3 lossyScale { get { return LossyScale; } }

        public Vector3 position
        {
            get
            {
                if (parentTransform == null) return localPosition;
                // Scaling by the lossy scale and then rotating can differ from Unity's full matrix
                // when a rotated transform sits under a non-uniformly scaled one.
                return parentTransform.position + parentTransform.rotation * Vector3.Scale(parentTransform.LossyScale, localPosition);
            }
            set
            {
                if (parentTransform == null) { localPosition = value; return; }
                Vector3 rel = Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
                Vector3 s = parentTransform.LossyScale;
                localPosition = new Vector3(s.x == 0 ? 0 : rel.x / s.x, s.y == 0 ? 0 : rel.y / s.y, s.z == 0 ? 0 : rel.z / s.z);
            }
        }

        public Quaternion rotation
        {
            get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
            set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }

        public Vector3 forward
        {
            get { return rotation * Vector3.forward; }
            set { rotation = Quaternion.LookRotation(value); }
        }

        public Vector3 right { get { return rotation * Vector3.right; } }

        public Vector3 up
        {
            get { return rotation * Vector3.up; }
            set { rotation = Quaternion.FromToRotation(up, value) * rotation; }
        }

        public void Translate(Vector3 delta) { position = position + delta; }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }

        public void LookAt(Vector3 worldPosition)
        {
            Vector3 dir = worldPosition - position;
            if (dir.sqrMagnitude > 0) rotation = Quaternion.LookRotation(dir);
        }

        public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(LossyScale, p); }

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 rel = Quaternion.Inverse(rotation) * (p - position);
            Vector3 s = LossyScale;
            return new Vector3(s.x == 0 ? 0 : rel.x / s.x, s.y == 0 ? 0 : rel.y / s.y, s.z == 0 ? 0 : rel.z / s.z);
        }
    }
}
