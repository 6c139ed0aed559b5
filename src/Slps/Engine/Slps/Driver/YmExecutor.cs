internal static class Bf2080_fensadex
{
    public static bool vsm(System.Reflection.MethodBase method)
    {
        return method.Name == "TryGetValue" && ImplementsDictionary(method.DeclaringType);
    }

    private static bool ImplementsDictionary(System.Type type)
    {
        return IsDictionaryInterface(type) || System.Linq.Enumerable.Any(type.GetInterfaces(), static iface => IsDictionaryInterface(iface));
    }

    private static bool IsDictionaryInterface(System.Type type)
    {
        return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(System.Collections.Generic.IDictionary<,>);
    }

    public static bool vsp(System.Type type, L2080_fensadex member, out System.Reflection.MethodInfo tryGetValue)
    {
        if (IsTryGetValueRequest(type, member))
        {
            tryGetValue = FindTryGetValue(type);
            return true;
        }

        tryGetValue = null;
        return false;
    }

    private static bool IsTryGetValueRequest(System.Type type, L2080_fensadex member)
    {
        return member.jpf == "TryGetValue" && ImplementsDictionary(type);
    }

    private static System.Reflection.MethodInfo FindTryGetValue(System.Type type)
    {
        if (IsDictionaryInterface(type))
            return type.GetMethod("TryGetValue");

        var iDictionaryInterface = System.Linq.Enumerable.Single(type.GetInterfaces(), static iface => IsDictionaryInterface(iface));
        var miTryGetValue = iDictionaryInterface.GetMethod("TryGetValue");
        var mapping = type.GetInterfaceMap(iDictionaryInterface);
        var index = System.Array.IndexOf(mapping.InterfaceMethods, miTryGetValue);
        var result = mapping.TargetMethods[index];
        return result;
    }
}

internal sealed class BS2080_fensadex : Bs2080_fensadex
{
    protected override System.Reflection.MemberTypes wsc => System.Reflection.MemberTypes.Constructor;

    internal override System.Reflection.MethodBase ufx()
    {
        var type = yrw();
        var ctor = FindConstructor(type);
        return ctor;
    }

    private System.Reflection.ConstructorInfo FindConstructor(System.Type type)
    {
        var flags = uyo.jpg | System.Reflection.BindingFlags.DeclaredOnly;
        var methods = type.GetConstructors(flags);
        var genericMethods = type.IsGenericType ? type.GetGenericTypeDefinition().GetConstructors(flags) : methods;

        var match = System.Linq.Enumerable.SingleOrDefault(genericMethods, IsMatchingConstructor);
        if (match == null && !gvv)
        {
            throw new Slps.Engine.xk2080_fensadex("{4DAA4E39-2C91-41d5-AE57-64B08848C06C}: " + ToString());
        }

        var result = ufv(match, methods);
        if (result == null && !gvv)
        {
            throw new Slps.Engine.xk2080_fensadex("{4DAA4E38-2C91-41d5-AE57-64B08848C06C}: " + ToString());
        }

        return result;
    }

    private bool IsMatchingConstructor(System.Reflection.ConstructorInfo constructor)
    {
        return constructor.Name == uyo.jpf && constructor.GetParameters().Length == gvt.nlm.Length && ufu(constructor);
    }
}

internal class BG2080_fensadex : BR2080_fensadex
{
    public override void yrx(xt2080_fensadex reader)
    {
    }
}

internal class BU2080_fensadex : BR2080_fensadex
{
    public override void yrx(xt2080_fensadex reader)
    {
        base.yrx(reader);
    }

    public override bool Equals(object oObjOther)
    {
        if (oObjOther is not BU2080_fensadex)
            return false;

        return base.Equals(oObjOther);
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    internal System.Reflection.FieldInfo lvf()
    {
        if (string.IsNullOrEmpty(uyo.jpf))
            return null;

        var type = yrw();
        var fi = type.GetField(uyo.jpf, uyo.jpg);
        if (fi == null)
            throw new Slps.Engine.xk2080_fensadex("Cannot find field '{0}' in type '{1}'", new object[] { uyo.jpf, type.FullName });

        return fi;
    }
}

internal abstract class BR2080_fensadex : U2080_fensadex
{
    protected L2080_fensadex uyo;

    protected BR2080_fensadex()
    {
    }

    public override void yrx(xt2080_fensadex reader)
    {
        uyo = L2080_fensadex.klv(reader);
    }

    internal System.Type yrw()
    {
        return By2080_fensadex.kdl(uyo.jpe);
    }
}

internal class Be2080_fensadex : xE2080_fensadex
{
    private byte _kindIndex;
    private U2080_fensadex _descriptor;

    public Be2080_fensadex()
    {
        _descriptor = DefaultDescriptor;
        _kindIndex = DefaultKindIndex;
    }

    public override void yrx(xt2080_fensadex reader)
    {
        _kindIndex = reader.dyl();
        var actualType = GetKindType(_kindIndex);
        var descriptor = (U2080_fensadex)System.Activator.CreateInstance(actualType);
        descriptor.yrx(reader);
        _descriptor = descriptor;
    }

    internal U2080_fensadex wgt => _descriptor;

    private static byte GetKindIndex(System.Type type)
    {
        if (type == null)
            throw new System.Exception("{5C215CAC-8EAA-4361-9D92-23A609A89EC4}");

        byte i = 0;
        for (; i < KindTypes.Length; ++i)
        {
            var iBase = KindTypes[i];
            if (iBase.IsAssignableFrom(type))
                break;
        }

        if (i >= KindTypes.Length)
            throw new Slps.Engine.xk2080_fensadex(new System.ArgumentException(), "{{4636257C-22B8-4884-A503-61AA83E8F0B1}} {0}", new object[] { type });

        return i;
    }

    private static System.Type GetKindType(byte kindIndex)
    {
        if (kindIndex >= KindTypes.Length)
            throw new Slps.Engine.xk2080_fensadex(new System.FormatException(), "{{A33F7B31-EF3A-4933-9A68-3774040F0249}} {0}", new object[] { kindIndex });

        return KindTypes[kindIndex];
    }

    private static readonly System.Type[] KindTypes = new[] { typeof(Bq2080_fensadex), typeof(BU2080_fensadex), typeof(BD2080_fensadex), typeof(BS2080_fensadex), typeof(BG2080_fensadex), };
    private static readonly BG2080_fensadex DefaultDescriptor = new();
    private static readonly byte DefaultKindIndex = GetKindIndex(DefaultDescriptor.GetType());
}

internal abstract class Bs2080_fensadex : BR2080_fensadex
{
    protected abstract System.Reflection.MemberTypes wsc { get; }
    internal abstract System.Reflection.MethodBase ufx();
    private V2080_fensadex _signature;

    protected Bs2080_fensadex()
    {
    }

    internal V2080_fensadex gvt => _signature;

    public override void yrx(xt2080_fensadex reader)
    {
        base.yrx(reader);
        _signature = V2080_fensadex.ics(reader);
    }

    public bool gvu => string.IsNullOrEmpty(uyo.jpf);

    public bool gvv => _signature.nlj != System.Guid.Empty;

    public bool gvw => _signature.nlk;

    protected bool ufu(System.Reflection.MethodBase method)
    {
        var descriptorParamTypes = _signature.nlm;
        var argTypes = System.Linq.Enumerable.Select(method.GetParameters(), static p => p.ParameterType);
        var res = Bd2080_fensadex.nik(System.Linq.Enumerable.ToArray(argTypes), descriptorParamTypes);
        return res;
    }

    protected static a ufv<a>(a method, a[] candidates) where a : System.Reflection.MethodBase
    {
        if (method == null)
            throw new System.ArgumentNullException(typeof(a).Name);

        var isArray = method.DeclaringType.IsArray && method.DeclaringType.GetArrayRank() > 1;
        a result = null;
        try
        {
            if (isArray)
            {
                result = System.Linq.Enumerable.SingleOrDefault(candidates, methodInfo => method == methodInfo);
            }
            else
            {
                result = System.Linq.Enumerable.SingleOrDefault(candidates, methodInfo => method.MetadataToken == methodInfo.MetadataToken);
            }

            return result;
        }
        catch (System.InvalidOperationException)
        {
            result = System.Linq.Enumerable.SingleOrDefault(candidates, methodInfo => method == methodInfo);
            if (result == null)
            {
                result = System.Linq.Enumerable.SingleOrDefault(System.Linq.Enumerable.Where(candidates, static methodInfo => methodInfo.DeclaringType.IsGenericType), methodInfo => methodInfo.DeclaringType.GetGenericTypeDefinition() == method.DeclaringType);
            }

            return result;
        }
    }
}

internal sealed class BD2080_fensadex : Bs2080_fensadex
{
    private n2080_fensadex _returnType;
    private System.Reflection.MethodBase _resolvedMethod;

    public override void yrx(xt2080_fensadex reader)
    {
        base.yrx(reader);
        _returnType = n2080_fensadex.vhz(reader);
    }

    protected override System.Reflection.MemberTypes wsc => System.Reflection.MemberTypes.Method;

    internal override System.Reflection.MethodBase ufx()
    {
        return _resolvedMethod ?? (_resolvedMethod = ResolveMethod());
    }

    private System.Reflection.MethodBase ResolveMethod()
    {
        var type = yrw();
        if (Bf2080_fensadex.vsp(type, uyo, out var miTryGetValue))
            return miTryGetValue;

        var result = FindByReturnType(type);
        if (result == null)
        {
            result = FindDeclared(type);
        }

        if (result.ContainsGenericParameters)
            result = result.MakeGenericMethod(By2080_fensadex.kdk(gvt.nln));

        return result;
    }

    private System.Reflection.MethodInfo FindByReturnType(System.Type type)
    {
        var flags = uyo.jpg | System.Reflection.BindingFlags.DeclaredOnly;
        var methods = type.GetMethods(flags);
        var genericMethods = type.IsGenericType ? type.GetGenericTypeDefinition().GetMethods(flags) : methods;

        System.Type expectedReturnType = null;
        TypeFactory returnTypeFactory = new(GetExpectedReturnType);

        var match = System.Linq.Enumerable.SingleOrDefault(genericMethods, IsCandidate);
        if (match == null && !gvv)
        {
            return null;
        }

        return ufv(match, methods);

        System.Type GetExpectedReturnType()
        {
            if (expectedReturnType == null)
                expectedReturnType = BQ2080_fensadex.ogp(type.GetGenericArguments(), gvt.nln, _returnType);

            return expectedReturnType;
        }

        bool IsCandidate(System.Reflection.MethodInfo candidate)
        {
            return IsMatchingMethod(candidate) && candidate.ReturnType == returnTypeFactory();
        }
    }

    private System.Reflection.MethodInfo FindDeclared(System.Type type)
    {
        var flags = uyo.jpg | System.Reflection.BindingFlags.DeclaredOnly;
        var methods = type.GetMethods(flags);
        var genericMethods = type.IsGenericType ? type.GetGenericTypeDefinition().GetMethods(flags) : methods;

        if (!System.Linq.Enumerable.Any(genericMethods, IsMatchingMethod))
        {
            return FindInHierarchy(type);
        }

        var match = System.Linq.Enumerable.SingleOrDefault(genericMethods, IsMatchingMethod);
        if (match == null && !gvv)
        {
            throw new Slps.Engine.xk2080_fensadex("{4DAA4E37-2C91-41d5-AE57-64B08848C062}: " + ToString());
        }

        var res = ufv(match, methods);
        if (res == null && !gvv)
        {
            throw new Slps.Engine.xk2080_fensadex("{4DAA4E36-2C91-41d5-AE57-64B08848C062}: " + ToString());
        }

        return res;
    }

    private System.Reflection.MethodInfo FindInHierarchy(System.Type type)
    {
        var flags = uyo.jpg | System.Reflection.BindingFlags.FlattenHierarchy;
        var methods = type.GetMethods(flags);
        var genericMethods = type.IsGenericType ? type.GetGenericTypeDefinition().GetMethods(flags) : methods;

        var match = System.Linq.Enumerable.FirstOrDefault(genericMethods, IsMatchingMethod);
        if (match == null && !gvv)
        {
            throw new Slps.Engine.xk2080_fensadex("{4DAA4E37-2C91-41d5-AE57-64B08848C06C}: " + ToString());
        }

        var result = SelectFirst(match, methods);
        if (result == null && !gvv)
        {
            throw new Slps.Engine.xk2080_fensadex("{4DAA4E36-2C91-41d5-AE57-64B08848C06C}: " + ToString());
        }

        return result;
    }

    private static a SelectFirst<a>(a method, a[] candidates) where a : System.Reflection.MethodBase
    {
        if (method == null)
            throw new System.ArgumentNullException(typeof(a).Name);

        var isArray = method.DeclaringType.IsArray && method.DeclaringType.GetArrayRank() > 1;
        a result = null;
        try
        {
            if (isArray)
            {
                result = System.Linq.Enumerable.FirstOrDefault(candidates, methodInfo => method == methodInfo);
            }
            else
            {
                result = System.Linq.Enumerable.FirstOrDefault(candidates, methodInfo => method.MetadataToken == methodInfo.MetadataToken);
            }

            return result;
        }
        catch (System.InvalidOperationException)
        {
            result = System.Linq.Enumerable.FirstOrDefault(candidates, methodInfo => method == methodInfo);
            if (result == null)
            {
                result = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Where(candidates, static methodInfo => methodInfo.DeclaringType.IsGenericType), methodInfo => methodInfo.DeclaringType.GetGenericTypeDefinition() == method.DeclaringType);
            }

            return result;
        }
    }

    private bool IsMatchingMethod(System.Reflection.MethodInfo method)
    {
        return method.Name == uyo.jpf && method.GetParameters().Length == gvt.nlm.Length && method.GetGenericArguments().Length == gvt.nln.Length && ufu(method);
    }

    private delegate System.Type TypeFactory();
}

internal sealed class Bq2080_fensadex : U2080_fensadex
{
    private n2080_fensadex _typeName;

    [System.Obsolete("For serialization only", true)]
    public Bq2080_fensadex()
        : this(null)
    {
    }

    public Bq2080_fensadex(n2080_fensadex typeName)
    {
        _typeName = typeName;
    }

    private string TypeName => _typeName.anf;

    public override void yrx(xt2080_fensadex reader)
    {
        _typeName = n2080_fensadex.vhz(reader);
    }

    public override bool Equals(object oObjOther)
    {
        if (oObjOther is not Bq2080_fensadex idraw)
            return false;

        return _typeName.vib(idraw._typeName);
    }

    public override int GetHashCode()
    {
        return _typeName.GetHashCode();
    }

    public System.Type qxs()
    {
        try
        {
            return Bw2080_fensadex.icp(_typeName, By2080_fensadex.kdk(_typeName.ang));
        }
        catch (System.Exception ex)
        {
            throw new Slps.Engine.xk2080_fensadex(ex, string.Format(System.Globalization.CultureInfo.InvariantCulture, "Failed to load type '{0}'", TypeName));
        }
    }
}

internal static class BQ2080_fensadex
{
    public static System.Type ogp(System.Type[] genericArguments, n2080_fensadex[] methodGenericArguments, n2080_fensadex typeName)
    {
        return ResolveCore(genericArguments, methodGenericArguments, typeName, By2080_fensadex.kdm(typeName.ang, argument => ogp(genericArguments, methodGenericArguments, argument)));
    }

    private static System.Type ResolveCore(System.Type[] genericArguments, n2080_fensadex[] methodGenericArguments, n2080_fensadex typeName, System.Type[] typeArguments)
    {
        if (typeName is not s2080_fensadex param)
        {
            return Bw2080_fensadex.icp(typeName, typeArguments);
        }

        switch (param.vwl)
        {
            case e2080_fensadex.mbx:
            {
                var nextParam = methodGenericArguments[param.vwm];
                var nextArgs = By2080_fensadex.kdm(nextParam.ang, argument => ResolveCore(genericArguments, methodGenericArguments, argument, By2080_fensadex.kdk(argument.ang)));
                return ResolveCore(genericArguments, methodGenericArguments, nextParam, nextArgs);
            }

            case e2080_fensadex.mby:
                return genericArguments[param.vwm];

            default:
                throw new System.NotImplementedException();
        }
    }
}

internal static class By2080_fensadex
{
    internal static System.Type[] kdk(n2080_fensadex[] typeNames)
    {
        return kdm(typeNames, kdl);
    }

    public static System.Type kdl(n2080_fensadex typeName)
    {
        return new Bq2080_fensadex(typeName).qxs();
    }

    internal static System.Type[] kdm(n2080_fensadex[] typeNames, System.Converter<n2080_fensadex, System.Type> converter)
    {
        return System.Array.ConvertAll(typeNames, converter);
    }
}
