// A small replacement for Boo's runtime (Boo.Lang.Runtime), not the real library: the late-bound
// member access and operators that the UnityScript compiler's classes in src/ call.
using System;
using System.Reflection;

namespace Boo.Lang.Runtime {
    public static class RuntimeServices {
        private const BindingFlags Members = BindingFlags.Public | BindingFlags.Instance;

        public static object GetProperty(object target, string name) {
            PropertyInfo property = target.GetType().GetProperty(name, Members);
            return property != null ? property.GetValue(target) : target.GetType().GetField(name, Members).GetValue(target);
        }

        public static void SetProperty(object target, string name, object value) {
            PropertyInfo property = target.GetType().GetProperty(name, Members);
            if (property != null) {
                property.SetValue(target, value);
            } else {
                target.GetType().GetField(name, Members).SetValue(target, value);
            }
        }

        /// <summary>
        /// Only int addition and subtraction work here, and anything else throws. Boo's own runtime
        /// also dispatches other operators and operand types.
        /// </summary>
        public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs) {
            if (operatorName == "op_Addition") {
                return (int)lhs + (int)rhs;
            }
            if (operatorName == "op_Subtraction") {
                return (int)lhs - (int)rhs;
            }
            throw new NotSupportedException(operatorName);
        }

        public static bool EqualityOperator(object lhs, object rhs) {
            return Equals(lhs, rhs);
        }
    }
}
