internal struct E2076_fensadex
{
    object boxed;
    static readonly System.Type[] signedIntegerTypes;
    static readonly System.Type[] floatingPointTypes;
    const int Int32Size = 4;
    static readonly System.Type uintType;
    public static readonly System.Type jky;
    static readonly System.Type shortType;
    public static readonly System.Type jla;
    public static readonly System.Type jlb;
    public static readonly System.Type jlc;
    public static readonly System.Type jld;
    static readonly System.Type charType;
    static readonly System.Type byteType;
    static readonly System.Type sbyteType;
    public static readonly System.Type jlh;
    static readonly System.Type floatType;

    static E2076_fensadex()
    {
        uintType = typeof(uint);
        jky = typeof(nuint);
        shortType = typeof(short);
        jla = typeof(int);
        jlb = typeof(long);
        jlc = typeof(nint);
        jld = typeof(bool);
        charType = typeof(char);
        byteType = typeof(byte);
        sbyteType = typeof(sbyte);
        jlh = typeof(double);
        floatType = typeof(float);
        signedIntegerTypes = new System.Type[] { sbyteType, shortType, jla, jlb, jlc };
        floatingPointTypes = new System.Type[] { floatType, jlh };
    }

    public E2076_fensadex(object boxedValue)
    {
        boxed = boxedValue;
    }

    public object gsb
    {
        get { return boxed; }
    }

    internal bool juj()
    {
        object normalized = Normalize().boxed;
        return System.Convert.ToBoolean(normalized, System.Globalization.CultureInfo.InvariantCulture);
    }

    char ToCharValue()
    {
        object normalized = Normalize().boxed;
        return System.Convert.ToChar(normalized, System.Globalization.CultureInfo.InvariantCulture);
    }

    internal int jul()
    {
        object normalized = Normalize().boxed;
        return System.Convert.ToInt32(normalized, System.Globalization.CultureInfo.InvariantCulture);
    }

    long ToInt64Value()
    {
        object normalized = Normalize().boxed;
        return System.Convert.ToInt64(normalized, System.Globalization.CultureInfo.InvariantCulture);
    }

    nint ToNativeInt()
    {
        return new System.IntPtr(ToInt64Value());
    }

    ulong ToUInt64Value()
    {
        object normalized = Normalize().boxed;
        return System.Convert.ToUInt64(normalized, System.Globalization.CultureInfo.InvariantCulture);
    }

    nuint ToNativeUInt()
    {
        return new System.UIntPtr(ToUInt64Value());
    }

    internal double juq()
    {
        object normalized = Normalize().boxed;
        return System.Convert.ToDouble(normalized, System.Globalization.CultureInfo.InvariantCulture);
    }

    E2076_fensadex AsBoolean()
    {
        return new E2076_fensadex(juj());
    }

    E2076_fensadex AsChar()
    {
        return new E2076_fensadex(ToCharValue());
    }

    internal E2076_fensadex jut()
    {
        return new E2076_fensadex(ToNativeInt());
    }

    internal E2076_fensadex juu()
    {
        return new E2076_fensadex(ToNativeUInt());
    }

    internal E2076_fensadex juv()
    {
        return new E2076_fensadex(juq());
    }

    E2076_fensadex ChangeTypeTo(System.Type type)
    {
        object converted = System.Convert.ChangeType(boxed, type, System.Globalization.CultureInfo.InvariantCulture);
        return new E2076_fensadex(converted);
    }

    internal E2076_fensadex jux()
    {
        int signedValue = jul();
        uint unsignedValue = unchecked((uint)signedValue);
        return new E2076_fensadex(unsignedValue);
    }

    E2076_fensadex AsUInt16()
    {
        int signedValue = jul();
        ushort unsignedValue = unchecked((ushort)signedValue);
        return new E2076_fensadex(unsignedValue);
    }

    E2076_fensadex AsByte()
    {
        int signedValue = jul();
        byte unsignedValue = unchecked((byte)signedValue);
        return new E2076_fensadex(unsignedValue);
    }

    internal E2076_fensadex jva()
    {
        long signedValue = ToInt64Value();
        ulong unsignedValue = unchecked((ulong)signedValue);
        return new E2076_fensadex(unsignedValue);
    }

    E2076_fensadex NativeIntToNativeUInt()
    {
        System.IntPtr pointer = (nint)boxed;
        long raw = pointer.ToInt64();
        nuint unsignedPointer = new System.UIntPtr(unchecked((ulong)raw));
        return new E2076_fensadex(unsignedPointer);
    }

    internal E2076_fensadex jvc()
    {
        if (boxed is nint) return NativeIntToNativeUInt();
        if (boxed is nuint) return this;
        if (boxed is long) return jva();
        if (boxed is ulong) return this;
        return jux();
    }

    E2076_fensadex ToUnsigned(System.TypeCode typeCode)
    {
        switch (typeCode)
        {
            case System.TypeCode.UInt64: return jva();
            case System.TypeCode.UInt32: return jux();
            case System.TypeCode.UInt16: return AsUInt16();
            case System.TypeCode.Byte: return AsByte();
        }
        return this;
    }

    E2076_fensadex ToUnsignedType(System.Type targetType)
    {
        if (IsOfType(jlc))
        {
            if (targetType != jky)
            {
                throw new Slps.Engine.Y2076_fensadex("{3BE5B061-A4ED-46ba-8108-33BAF1DBE1F5}");
            }
            return NativeIntToNativeUInt();
        }
        if (IsOfType(jky))
        {
            if (targetType != jky)
            {
                throw new Slps.Engine.Y2076_fensadex("{81A805B5-0113-46c0-B941-1B72470AC14B}");
            }
            return this;
        }
        return ToUnsigned(System.Type.GetTypeCode(targetType));
    }

    private bool IsOfType(System.Type type)
    {
        if (boxed == null)
            return false;
        return type == boxed.GetType();
    }

    static bool ContainsType(System.Type type, System.Type[] types)
    {
        foreach (System.Type candidate in types)
            if (type == candidate)
                return true;
        return false;
    }

    bool IsOneOf(System.Type[] types)
    {
        if (boxed == null)
            return false;
        return ContainsType(boxed.GetType(), types);
    }

    internal bool gsc
    {
        get { return IsOfType(jla); }
    }

    internal bool gsd
    {
        get { return IsOfType(uintType); }
    }

    internal bool gse
    {
        get { return IsOfType(jlb); }
    }

    void EnsureInt32()
    {
        if (!gsc)
            throw new System.InvalidCastException(
                string.Format(
                    System.Globalization.CultureInfo.InvariantCulture,
                    "Can't convert {0} to Int32 {{1686C9BA-5818-440d-A89E-F7C7A347A5C4}}", this
                ));
    }

    internal bool gsf
    {
        get { return IsOneOf(floatingPointTypes); }
    }

    internal bool gsg
    {
        get { return IsOneOf(signedIntegerTypes); }
    }

    public static System.Type jvj(System.Type type)
    {
        System.Type underlying;
        if (type.IsEnum)
        {
            underlying = System.Enum.GetUnderlyingType(type);
        }
        else
        {
            underlying = type;
        }

        if (underlying == jlc) return underlying;
        if (underlying == jky) return jlc;

        if (underlying.IsPrimitive)
        {
            switch (System.Type.GetTypeCode(underlying))
            {
                case System.TypeCode.UInt64:
                    return jlb;
                case System.TypeCode.Boolean:
                case System.TypeCode.Char:
                case System.TypeCode.SByte:
                case System.TypeCode.Byte:
                case System.TypeCode.Int16:
                case System.TypeCode.UInt16:
                case System.TypeCode.UInt32:
                    return jla;
            }
        }
        return underlying;
    }

    public E2076_fensadex jvk()
    {
        if (boxed == null)
            return this;

        System.Type type = boxed.GetType();
        if (type == jla) return this;
        if (type == jlh) return this;

        if (type == byteType)
            return new E2076_fensadex(System.Convert.ToInt32((byte)boxed));

        switch (System.Type.GetTypeCode(type))
        {
            case System.TypeCode.Object:
                if (type != jky)
                    return this;
                return new E2076_fensadex(unchecked((System.IntPtr)(long)((System.UIntPtr)(nuint)boxed).ToUInt64()));

            case System.TypeCode.Char:
            case System.TypeCode.SByte:
            case System.TypeCode.Int16:
                return new E2076_fensadex(System.Convert.ToInt32(boxed));

            case System.TypeCode.Boolean:
                return new E2076_fensadex((bool)boxed ? 1 : 0);

            case System.TypeCode.Int64:
                if (type == jlb) return this;
                return new E2076_fensadex((long)boxed);

            case System.TypeCode.UInt64:
                return new E2076_fensadex(unchecked((long)(ulong)boxed));

            case System.TypeCode.Byte:
                return new E2076_fensadex(System.Convert.ToInt32((byte)boxed));

            case System.TypeCode.UInt16:
                return new E2076_fensadex(
                    unchecked((int)System.Convert.ToUInt32((ushort)boxed))
                );

            case System.TypeCode.UInt32:
                return new E2076_fensadex(unchecked((int)(uint)boxed));

            case System.TypeCode.Int32:
                return new E2076_fensadex((int)boxed);
        }
        return this;
    }

    static System.Type GetStackType(System.Type type)
    {
        if (type == jky)
            return jlc;
        switch (System.Type.GetTypeCode(type))
        {
            case System.TypeCode.SByte:
            case System.TypeCode.Byte:
            case System.TypeCode.Int16:
            case System.TypeCode.UInt16:
            case System.TypeCode.UInt32:
                return jla;
            case System.TypeCode.UInt64:
                return jlb;
        }
        return type;
    }

    static E2076_fensadex FromMemberInfo(System.Reflection.MemberInfo member, System.Type targetType)
    {
        if (targetType == jlc)
            return new E2076_fensadex(member);
        if (targetType == jky)
            return new E2076_fensadex(member);
        if (targetType == typeof(System.RuntimeFieldHandle))
        {
            System.Reflection.FieldInfo field = (System.Reflection.FieldInfo)(object)member;
            System.RuntimeFieldHandle fieldHandle = field.FieldHandle;
            return new E2076_fensadex(fieldHandle);
        }
        if (targetType == typeof(System.RuntimeMethodHandle))
        {
            System.Reflection.MethodBase method = (System.Reflection.MethodBase)(object)member;
            System.RuntimeMethodHandle methodHandle = method.MethodHandle;
            return new E2076_fensadex(methodHandle);
        }
        if (targetType == typeof(System.RuntimeTypeHandle))
        {
            System.Type memberType = (System.Type)(object)member;
            System.RuntimeTypeHandle typeHandle = memberType.TypeHandle;
            return new E2076_fensadex(typeHandle);
        }
        string description;
        try
        {
            description = string.Format(
                System.Globalization.CultureInfo.InvariantCulture,
                "MemberInfo {0} to type {1}",
                ((object)member).GetType(),
                targetType
            );
        }
        catch
        {
            description = "*err*";
        }

        throw new Slps.Engine.Y2076_fensadex("{783A4C8D-A311-4f9a-B69A-CE8205C6E1F9} " + description);
    }

    public E2076_fensadex jvn(
        System.Type targetType,
        bool allowHandles
    )
    {
        return jvo(targetType, allowHandles, false);
    }

    public E2076_fensadex jvo(
        System.Type targetType,
        bool allowHandles,
        bool perturb
    )
    {
        if (boxed == null)
            return this;

        System.Type nullableUnderlying = System.Nullable.GetUnderlyingType(targetType);
        System.Type effectiveType = nullableUnderlying ?? targetType;

        return ConvertCore(effectiveType, allowHandles, perturb);
    }

    E2076_fensadex ConvertCore(
        System.Type targetType,
        bool allowHandles,
        bool perturb)
    {
        System.Type sourceType = boxed.GetType();
        E2076_fensadex result = this;

        if (sourceType == targetType)
        {
            if (perturb)
            {
                if (targetType.IsArray
                    && ((System.Array)result.boxed).Length > 1)
                {
                    ((System.Array)result.boxed).SetValue(((System.Array)result.boxed).GetValue(1), 0);
                }

                if (jla.IsAssignableFrom(targetType))
                    result.boxed = ((int)result.boxed) + 1;
            }

            return result;
        }

        if (targetType.IsGenericParameter
            || targetType.ContainsGenericParameters)
            return result;

        if (targetType.IsInstanceOfType(boxed))
            return result;

        if (targetType.IsEnum)
        {
            object enumValue = System.Enum.ToObject(targetType, boxed);
            result = new E2076_fensadex(enumValue);

            if (perturb)
                result = new E2076_fensadex(System.Enum.GetValues(targetType).GetValue(0));

            return result;
        }

        if (targetType == jld)
        {
            EnsureInt32();
            result = AsBoolean();
            return result;
        }

        if (targetType == charType)
        {
            EnsureInt32();
            result = AsChar();
            return result;
        }

        if (allowHandles)
        {
            if (targetType.IsPointer || targetType.IsByRef)
                return result;

            if (boxed is System.Reflection.MemberInfo)
                return FromMemberInfo(boxed as System.Reflection.MemberInfo, targetType);
        }

        System.Type stackType = GetStackType(targetType);
        if (!IsOfType(stackType))
        {
            bool failed = !TryConvertNative(stackType, out result);
            if (failed)
                throw new System.InvalidCastException(
                    string.Format(
                        System.Globalization.CultureInfo.InvariantCulture,
                        "Can't convert {0} ({1}) to {2} {{99639AB3-0482-4f3d-BDA1-80C5D1667574}}",
                        sourceType,
                        boxed,
                        targetType
                    ));
        }

        if (targetType != stackType)
        {
            E2076_fensadex beforeUnsigned = result;
            result = result.ToUnsignedType(targetType);
            if (result.gsb == beforeUnsigned.gsb)
                result = beforeUnsigned.ChangeTypeTo(targetType);
        }
        return result;
    }

    private bool TryConvertNative(
        System.Type stackType, out E2076_fensadex converted)
    {
        System.Type sourceType = boxed.GetType();
        if (sourceType == jlc)
        {
            System.IntPtr pointer = (nint)boxed;
            if (stackType == jla)
            {
                converted = new E2076_fensadex(unchecked((int)pointer.ToInt64()));
                return true;
            }
            if (stackType == jlb)
            {
                converted = new E2076_fensadex(pointer.ToInt64());
                return true;
            }
        }
        else if (stackType == jlc)
        {
            if (sourceType == jla)
            {
                int intValue = jul();
                converted = new E2076_fensadex(new System.IntPtr(intValue));
                return true;
            }
            if (sourceType == jlb)
            {
                long longValue = ToInt64Value();
                converted = new E2076_fensadex(new System.IntPtr(longValue));
                return true;
            }
        }

        converted = this;
        return false;
    }

    internal E2076_fensadex jvr()
    {
        if (boxed.GetType() != jlc)
            return this;
        System.IntPtr pointer = (nint)boxed;
        if (System.IntPtr.Size == 4)
            return new E2076_fensadex(pointer.ToInt32());
        return new E2076_fensadex(pointer.ToInt64());
    }

    internal E2076_fensadex jvs()
    {
        if (boxed.GetType() != jky)
            return this;
        System.UIntPtr pointer = (nuint)boxed;
        if (System.UIntPtr.Size == 4)
            return new E2076_fensadex(pointer.ToUInt32());
        return new E2076_fensadex(pointer.ToUInt64());
    }

    E2076_fensadex Normalize()
    {
        System.Type type = boxed.GetType();
        if (type == jlc)
        {
            System.IntPtr pointer = (nint)boxed;
            if (System.IntPtr.Size == 4)
                return new E2076_fensadex(pointer.ToInt32());
            return new E2076_fensadex(pointer.ToInt64());
        }
        if (type == jky)
        {
            System.UIntPtr unsignedPointer = (nuint)boxed;
            if (System.UIntPtr.Size == 4)
                return new E2076_fensadex(unsignedPointer.ToUInt32());
            return new E2076_fensadex(unsignedPointer.ToUInt64());
        }
        return this;
    }

    internal int jvu()
    {
        System.Type type = boxed.GetType();
        if (type == jlc)
            return ((System.IntPtr)(nint)boxed).ToInt32();
        if (type == jla)
            return (int)boxed;
        throw new Slps.Engine.Y2076_fensadex("{6F57FA33-571C-45d4-B786-357EC06F0BA9}");
    }

    internal E2076_fensadex jvv()
    {
        if (!gsc)
            throw new System.InvalidCastException(
                "{E3635A19-47C2-4f70-94D3-668BA2FC7669} from " + ToString()
            );

        int intValue = (int)boxed;
        nint pointer = new System.IntPtr(intValue);
        return new E2076_fensadex(pointer);
    }

}


internal struct V2076_fensadex
{
    static readonly System.Type marshalByRefType = typeof(System.MarshalByRefObject);
    readonly E2076_fensadex value;
    readonly bool isRaw;

    public static V2076_fensadex qan(
        E2076_fensadex storedValue,
        bool raw
    )
    {
        return new V2076_fensadex(storedValue, raw);
    }

    internal static V2076_fensadex qao(I2076_fensadex reference)
    {
        return qan(
            new E2076_fensadex(reference), false
        );
    }

    V2076_fensadex(
        E2076_fensadex storedValue,
        bool raw
    )
    {
        value = storedValue;
        isRaw = raw;
    }

    public static V2076_fensadex evr
    {
        get { return new V2076_fensadex(); }
    }

    public V2076_fensadex qap(E2076_fensadex newValue)
    {
        I2076_fensadex reference = Reference;
        if (reference == null)
            return new V2076_fensadex(newValue, isRaw);
        reference.wro(newValue);
        return this;
    }

    public E2076_fensadex evs
    {
        get { return value; }
    }

    public E2076_fensadex evt
    {
        get
        {
            I2076_fensadex reference = Reference;
            if (reference == null)
                return value;
            return reference.wrp();
        }
    }

    public bool evu
    {
        get
        {
            I2076_fensadex reference = Reference;
            return reference != null;
        }
    }

    public bool evv
    {
        get { return isRaw; }
    }

    I2076_fensadex Reference
    {
        get
        {
            if (isRaw) return null;
            object target = value.gsb;
            if (target != null)
            {
                I2076_fensadex reference = target as I2076_fensadex;
                if (reference == null)
                    return null;
                if (marshalByRefType.IsAssignableFrom(reference.GetType()))
                    return null;
                return reference;
            }
            return null;
        }
    }

    [System.Diagnostics.Conditional("INCLUDE_INTERNAL")]
    public void qaq()
    {
    }

    public void qar(E2076_fensadex newValue)
    {
        I2076_fensadex reference = Reference;
        if (reference == null)
            return;
        reference.wro(newValue);
    }

    public V2076_fensadex qas()
    {
        if (isRaw)
        {
            object target = value.gsb;
            if (target != null)
            {
                System.Type type = target.GetType();
                if (type == E2076_fensadex.jla)
                    return qan(new E2076_fensadex((int)target), true);
                if (type == E2076_fensadex.jlh)
                    return qan(new E2076_fensadex((double)target), true);
                if (type == E2076_fensadex.jld)
                    return qan(new E2076_fensadex((bool)target), true);
                if (type.IsValueType)
                    return qan(new E2076_fensadex(h2076_fensadex.oxq(target)), true);
            }
        }
        return this;
    }
}


internal struct l2076_fensadex
{
    int start;
    int length;
    int offset;
    int tag;

    internal int wyw
    {
        get { return this.start; }
    }

    internal int wyx
    {
        get { return this.length; }
    }

    internal int wyy
    {
        get { return this.offset; }
    }

    internal int wyz
    {
        get { return this.start + this.length; }
    }

    internal bool jwx(int position)
    {
        bool contains = position >= this.wyw
            && position < this.wyz;
        return contains;
    }

    internal void jwy(wL2076_fensadex reader)
    {
        this.tag = reader.lty();
        this.offset = reader.lty();
        this.length = reader.lty();
        this.start = reader.lty();
    }
}

internal class i2076_fensadex : wm2076_fensadex
{
    int typeToken;
    bool catchesAll;
    l2076_fensadex range;

    internal int heg
    {
        get { return this.typeToken; }
        set { this.typeToken = value; }
    }

    internal bool heh
    {
        get { return this.catchesAll; }
        set { this.catchesAll = value; }
    }

    internal l2076_fensadex hei
    {
        get { return this.range; }
        set { this.range = value; }
    }

    public override void xow(
        wL2076_fensadex reader)
    {
        this.range.jwy(reader);
        this.heh = reader.ltw();
        if (!this.heh)
        {
            this.heg = reader.lty();
        }
    }

    public i2076_fensadex()
    {
    }
}


internal class v2076_fensadex
{
    protected readonly wP2076_fensadex smw;
    protected readonly i2076_fensadex[] smx;

    public v2076_fensadex(
        wP2076_fensadex resolver,
        i2076_fensadex[] handlers
    )
    {
        this.smw = resolver;
        this.smx = handlers;
    }

    public i2076_fensadex hch(int position)
    {
        i2076_fensadex best = null;

        foreach (i2076_fensadex handler in this.smx)
        {
            bool matches;
            if (handler.hei.jwx(position))
            {
                matches = false;
                if (handler.heh)
                {
                    matches = true;
                }
                else
                {
                    matches = tlr(handler);
                }

                if (matches)
                {
                    bool isInner = best == null
                        || handler.hei.wyx < best.hei.wyx;
                    if (isInner)
                    {
                        best = handler;
                    }
                }
            }
        }

        return best;
    }

    protected virtual bool tlr(i2076_fensadex handler)
    {
        return false;
    }

    public i2076_fensadex hci(int position, int targetPosition)
    {
        i2076_fensadex handler = this.hch(position);
        if (null != handler)
        {
            if (handler.hei.jwx(targetPosition))
            {
                handler = null;
            }
        }
        return handler;
    }
}

internal class c2076_fensadex : v2076_fensadex
{
    protected readonly System.Exception smy;

    public c2076_fensadex(
        wP2076_fensadex resolver,
        i2076_fensadex[] handlers,
        System.Exception exception
    ) : base(resolver, handlers)
    {
        this.smy = exception;
    }

    protected override bool tlr(i2076_fensadex handler)
    {
        System.Type caughtType = this.smw.ymp(handler.heg);
        System.Type thrownType = this.smy.GetType();
        bool matches = caughtType.IsAssignableFrom(thrownType);
        return matches;
    }
}

internal class m2076_fensadex : v2076_fensadex
{
    public m2076_fensadex(
        wP2076_fensadex resolver,
        i2076_fensadex[] handlers
    ) : base(resolver, handlers)
    {
    }
}


internal abstract class K2076_fensadex
{
    protected K2076_fensadex()
    {
    }

    abstract internal void ynn(
        wH2076_fensadex context);

    internal void ynm(wH2076_fensadex context)
    {
        context.mya();
        ynn(context);
    }

    internal virtual void ynp(x2076_fensadex target)
    {
    }

    public override string ToString()
    {
        object[] obs = this.ynq();

        return string.Format(
            System.Globalization.CultureInfo.InvariantCulture,
            "{0} ({1})",
            this.GetType().Name,
            f2076_fensadex.gvj(obs)
            );
    }

    protected virtual object[] ynq()
    {
        return new object[0];
    }

    public virtual void yno(
        wL2076_fensadex reader)
    {
    }
}

internal sealed class jk2076_fensadex : K2076_fensadex
{
    public jk2076_fensadex()
    {
    }

    internal override void ynn(wH2076_fensadex context)
    {
        bool exitFailed = ! context.jak.Stack.Exit(context.jaj.bml);
        System.Type retType = context.myj();
        if (retType != typeof(void))
        {
            V2076_fensadex returnObject = context.jag.vrb();
            bool val = retType.IsValueType;

            if (! returnObject.evv
                && returnObject.evs.gsb != null
                && val)
            {
                string message = string.Format(
                    System.Globalization.CultureInfo.InvariantCulture,
                    "Got {0} instead of {1} ({{19FF604C-9779-434e-8CEA-E22F3974DCB6}})", returnObject, retType);
                throw new Slps.Engine.Y2076_fensadex(message);
            }

            E2076_fensadex valueOfReal = returnObject.evt;

            E2076_fensadex valueOf = valueOfReal.jvo(retType, false, exitFailed);
            V2076_fensadex returnL = V2076_fensadex.qan(valueOf, val);
            context.mxy(returnL);
        }

        context.myb();
    }
}
internal sealed class jj2076_fensadex : K2076_fensadex
{
    public jj2076_fensadex()
    {
    }

    internal override void ynn(wH2076_fensadex context)
    {
    }
}

internal sealed class jw2076_fensadex : K2076_fensadex
{
    public jw2076_fensadex()
    {
    }

    internal override void ynn(wH2076_fensadex context)
    {
        context.myq(true);
    }
}
