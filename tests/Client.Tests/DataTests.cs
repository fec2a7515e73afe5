/*
 * Tests of small data helpers: MD5 as lower-case hex, loading reference rows from tab-separated
 * text whose list cells hold XML, the error that names a bad row, and the name lookups for camps,
 * map types and equipment parts.
 */
using System;
using System.Text;
using Xunit;

public class DataTests
{
    [Fact]
    public void Md5GivesLowercaseHexOfTheBytes()
    {
        // These are the standard MD5 digests of empty input and of "123456". The default encoding
        // matches UTF-8 for a non-ASCII character and differs from Encoding.Unicode (UTF-16).
        Assert.Equal("d41d8cd98f00b204e9800998ecf8427e", MD5Hashing.GetMD5(""));
        Assert.Equal("e10adc3949ba59abbe56e057f20f883e", MD5Hashing.GetMD5("123456"));
        Assert.Equal(MD5Hashing.GetMD5("\u4e2d"), MD5Hashing.GetMD5(Encoding.UTF8, "\u4e2d"));
        Assert.NotEqual(MD5Hashing.GetMD5("\u4e2d"), MD5Hashing.GetMD5(Encoding.Unicode, "\u4e2d"));
    }

    /// <summary>
    /// The text is a header line of column names and then one data row. NextRow must succeed before
    /// any row can be loaded.
    /// </summary>
    static ResourceUtilReader Table(string text)
    {
        var reader = new ResourceUtilReader(text, true);
        Assert.True(reader.NextRow());
        return reader;
    }

    [Fact]
    public void ReferenceRowLoadsItsColumns()
    {
        var buff = new BuffReference();
        // Columns missing from the header keep empty values: DirectEF is an empty array and
        // Comment an empty string. The two empty XML elements still give two HoldEF entries.
        buff.LoadReference(Table("ID\tName\tHide\tIsBuff\tTypeID\tHoldEF\tIconFile\n" +
            "5\tPoison\t1\ttrue\t40000\t<ArrayOfBuffHoldEffectConfig><BuffHoldEffectConfig/><BuffHoldEffectConfig/></ArrayOfBuffHoldEffectConfig>\ticon/poison"));
        Assert.Equal(5, buff.ID);
        Assert.Equal("Poison", buff.Name);
        Assert.True(buff.Hide);
        Assert.False(buff.IsBuff);
        Assert.Equal(0, buff.TypeID);
        Assert.Equal(2, buff.HoldEF.Length);
        Assert.Empty(buff.DirectEF);
        Assert.Equal("icon/poison", buff.IconFile);
        Assert.Equal(string.Empty, buff.Comment);
    }

    [Fact]
    public void ListCellFillsTheStructArray()
    {
        var misc = new MiscSubReference();
        // Each XML element becomes one struct, and fields missing from the XML keep their
        // defaults.
        misc.LoadReference(Table("ID\tType\tmisc_conf\n" +
            "7\t3\t<ArrayOfMiscConfig><MiscConfig><MiscID>6</MiscID><p1>1</p1><p2>100</p2><p13>VIP</p13></MiscConfig></ArrayOfMiscConfig>"));
        Assert.Equal(3, misc.Type);
        MiscConfig cell = Assert.Single(misc.misc_conf);
        Assert.Equal(6, cell.MiscID);
        Assert.Equal(100, cell.p2);
        Assert.Equal("VIP", cell.p13);
    }

    [Fact]
    public void BadListCellNamesTheRow()
    {
        var misc = new MiscSubReference();
        // A cut-off XML cell throws an Exception whose message starts with the row's ID, so a bad
        // table can be traced to its row.
        Exception e = Assert.Throws<Exception>(() => misc.LoadReference(Table("ID\tmisc_conf\n6\t<ArrayOfMiscConfig><MiscConfig>")));
        Assert.StartsWith("ID:6 ", e.Message);
    }

    [Fact]
    public void CampAndMapNamesComeFromTheTexts()
    {
        // BORN has a name of its own, and a map type without a name gives the same text. An
        // unnamed equipment part gives an empty string.
        Assert.Equal("蜀", CampType.GetCampName(CampType.CAMP_TYPE_SHU));
        Assert.Equal("吴", CampType.GetCampName(CampType.C));
        Assert.Equal("无", CampType.GetCampName(CampType.BORN));
        Assert.True(CampType.IsPlayerCamp(CampType.B));
        Assert.False(CampType.IsPlayerCamp(CampType.D));
        Assert.Equal(CampType.GetCampColorName(CampType.B), CampType.GetSpecielCampColorName(CampType.B));
        Assert.Equal("边境", MapType.GetMapTypeName(MapType.BORDER));
        Assert.Equal("无", MapType.GetMapTypeName(MapType.COUNTRY_WAR));
        Assert.Equal("魏", MapCampType.GetMapCampName(MapCampType.B));
        Assert.Equal("武器", ItemKind3.GetEquipPartName(ItemKind3.EQUIP_ARMS_WEAPON));
        Assert.Equal(string.Empty, ItemKind3.GetEquipPartName(ItemKind3.EQUIP_SOULSTONE));
    }
}
