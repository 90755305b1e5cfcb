// Stand-in of the Unity engine's binding attributes (UnityEngine.Bindings, UnityEngine.Scripting): plain markers for
// the engine's native code generator, which is not here. Written from the attributes this project's files carry.
using System;

namespace UnityEngine.Bindings
{
    public enum StaticAccessorType { Dot, Arrow, DoubleColon, ArrowWithDefaultReturnIfNull }
    public enum CodegenOptions { Auto, Custom, Force }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class NativeHeaderAttribute : Attribute
    {
        public string Header { get; set; }
        public NativeHeaderAttribute(string header) { Header = header; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class NativeMethodAttribute : Attribute
    {
        public string Name { get; set; }
        public bool IsThreadSafe { get; set; }
        public bool IsFreeFunction { get; set; }
        public bool HasExplicitThis { get; set; }
        public NativeMethodAttribute() { }
        public NativeMethodAttribute(string name) { Name = name; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class FreeFunctionAttribute : NativeMethodAttribute
    {
        public bool HasExplicitThisParameter { get; set; }
        public FreeFunctionAttribute() { IsFreeFunction = true; }
        public FreeFunctionAttribute(string name) : base(name) { IsFreeFunction = true; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class ThreadSafeAttribute : NativeMethodAttribute
    {
        public ThreadSafeAttribute() { IsThreadSafe = true; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class NativeThrowsAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public class StaticAccessorAttribute : Attribute
    {
        public string Name { get; set; }
        public StaticAccessorType Type { get; set; }
        public StaticAccessorAttribute(string name, StaticAccessorType type = StaticAccessorType.Dot) { Name = name; Type = type; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class NativeConditionalAttribute : Attribute
    {
        public string Condition { get; set; }
        public NativeConditionalAttribute(string condition) { Condition = condition; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class NativeTypeAttribute : Attribute
    {
        public CodegenOptions CodegenOptions { get; set; }
        public string Header { get; set; }
        public string IntermediateScriptingStructName { get; set; }
        public NativeTypeAttribute(CodegenOptions codegenOptions) { CodegenOptions = codegenOptions; }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public class NotNullAttribute : Attribute
    {
        public string Exception { get; set; }
        public NotNullAttribute(string exception = "ArgumentNullException") { Exception = exception; }
    }

    [AttributeUsage(AttributeTargets.Parameter)]
    public class WritableAttribute : Attribute { }
}

namespace UnityEngine.Scripting
{
    [AttributeUsage(AttributeTargets.All)]
    public class UsedByNativeCodeAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public class RequiredByNativeCodeAttribute : Attribute { }
}
