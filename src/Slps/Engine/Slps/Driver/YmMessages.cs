internal sealed class Br2080_fensadex : gO2080_fensadex
{
    private string _key = string.Empty;
    private readonly System.Collections.Generic.List<BT2080_fensadex> _entries = new();
    private readonly System.Collections.Generic.List<Bm2080_fensadex> _primaryRecords = new();
    private readonly System.Collections.Generic.List<Bm2080_fensadex> _secondaryRecords = new();
    private System.DateTime _timestamp = System.DateTime.Now;
    private readonly Bj2080_fensadex _details = new();
    private string _extraValue = string.Empty;
    private System.Version _extraValueMinVersion = new("3.2.1961");
    private System.Version _secondaryRecordsMinVersion = new("3.2.1967");

    public Br2080_fensadex()
    {
    }

    public string ecv
    {
        get => _key;
        set => _key = value;
    }

    public System.Collections.Generic.List<BT2080_fensadex> ecw => _entries;

    public System.Collections.Generic.List<Bm2080_fensadex> ecx => _primaryRecords;

    public System.Collections.Generic.List<Bm2080_fensadex> ecy => _secondaryRecords;

    public string ecz
    {
        get => _extraValue;
        set => _extraValue = value;
    }

    public override void uim(xo2080_fensadex writer)
    {
        uie(writer);
        writer.dqe();
        writer.dqk(_key);
        writer.dqk((object)_timestamp);
        uig(writer, _entries);
        uig(writer, _primaryRecords);
        _details.uim(writer);
        if (gcz.Major > 0)
        {
            if (gcz >= _extraValueMinVersion)
                writer.dqk(_extraValue);

            if (gcz >= _secondaryRecordsMinVersion)
                uig(writer, _secondaryRecords);
        }
        else
        {
            if (gcz.Build >= _extraValueMinVersion.Build)
                writer.dqk(_extraValue);

            if (gcz.Build >= _secondaryRecordsMinVersion.Build)
                uig(writer, _secondaryRecords);
        }

        writer.dqf();
    }

    public override void yrx(xt2080_fensadex reader)
    {
        eiw(reader);
        reader.dxz();
        _key = reader.dyi();
        _timestamp = (System.DateTime)reader.dyf(typeof(System.DateTime));
        _entries.AddRange(xE2080_fensadex.eix<BT2080_fensadex>(reader));
        _primaryRecords.AddRange(xE2080_fensadex.eix<Bm2080_fensadex>(reader));
        _details.yrx(reader);
        if (gcz.Major > 0)
        {
            if (gcz >= _extraValueMinVersion)
                _extraValue = reader.dyi();

            if (gcz >= _secondaryRecordsMinVersion)
                _secondaryRecords.AddRange(xE2080_fensadex.eix<Bm2080_fensadex>(reader));
        }
        else
        {
            if (gcz.Build >= _extraValueMinVersion.Build)
                _extraValue = reader.dyi();

            if (gcz.Build >= _secondaryRecordsMinVersion.Build)
                _secondaryRecords.AddRange(xE2080_fensadex.eix<Bm2080_fensadex>(reader));
        }

        reader.dyb();
    }

    internal string ech()
    {
        var bytes = uik();
        return "--BEGIN-REQUEST--" + System.Convert.ToBase64String(bytes) + "--END-REQUEST--";
    }
}
