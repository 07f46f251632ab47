// Stand-in for Unity's Transform, not Unity: world position, parent and children, scale and
// rotation.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation = Quaternion.identity;

        /// <summary>
        /// Setting it moves this transform from its old parent's children to the new one's.
        /// </summary>
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if (parentTransform != null)
                    parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null)
                    value.children.Add(this);
            }
        }

        /// <summary>
        /// Turns by Euler angles in degrees, about this transform's own axes.
        /// </summary>
        public void Rotate(Vector3 eulers)
        {
            rotation = Quaternion.Multiply(rotation, Quaternion.Euler(eulers));
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToList().GetEnumerator();
        }
    }
}
