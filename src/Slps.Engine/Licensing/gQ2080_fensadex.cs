using System;
using System.Collections.Generic;
using Jalvavel.Agent.Internal;

public class gQ2080_fensadex
{
    public string dkz;

    public DateTime dkm;

    public DateTime dkw;

    public gf2080_fensadex dkx;

    public gL2080_fensadex[] dky;

    public bool dkq;

    public bool dkr;

    public gP2080_fensadex dkl;

    public int dks;

    public gO2080_fensadex[] dkt;

    public bool dku;

    public gQ2080_fensadex() 
    {
    }

    public int coi() 
    {
        return dks;
    }

    public DateTime cnz() 
    {
        return dkl.lbq.IsNull() ? DateTime.MaxValue : dkl.lbq;
    }

    public IEnumerable<gO2080_fensadex> cof() 
    {
        return dkt;
    }

    public bool coj() 
    {
        return dku;
    }
}

public struct gP2080_fensadex
{
    public DateTime lbq;

    public TimeSpan lbs;

    public uint lbt;

    public uint lbu;
}

public class gL2080_fensadex
{
    public string scn;

    public string sco;

    public gL2080_fensadex() 
    {
    }
}

public class gO2080_fensadex
{
    public string spn;

    public DateTime spo;

    public gO2080_fensadex() 
    {
    }

    public DateTime vlx() 
    {
        return spo;
    }
}

public enum gf2080_fensadex
{
    jsw,
    jsx
}
