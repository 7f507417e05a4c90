// A small replacement for Boo's runtime (Boo.Lang), not the real library: only the
// generator base classes that the UnityScript compiler's classes in src/ derive from.
using System;
using System.Collections;

namespace Boo.Lang {
    public abstract class AbstractGenerator : IEnumerable {
        public abstract IEnumerator GetEnumerator();
    }

    public abstract class AbstractGeneratorEnumerator : IEnumerator {
        protected int _state;
        private object current;

        public object Current {
            get { return current; }
        }

        public abstract bool MoveNext();

        public void Reset() {
            _state = 0;
            current = null;
        }

        protected bool Yield(int state, object value) {
            _state = state;
            current = value;
            return true;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class EnumeratorItemTypeAttribute : Attribute {
        public readonly Type ItemType;

        public EnumeratorItemTypeAttribute(Type itemType) {
            ItemType = itemType;
        }
    }
}
