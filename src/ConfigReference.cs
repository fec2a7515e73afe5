using System;

/// <summary>
/// Holds one buff row read from a config table. LoadReference copies each cell into the field of
/// the same name. Each Editor attribute pairs a field with a label and a number, and some
/// attributes add a second string that names another set, such as EditionType or BuffProcessType.
/// </summary>
public class BuffReference : PropDefine
{
    [Editor("ID,40")]
    public short ID;
    [Editor("Buff名字,100")]
    public string Name;
    [Editor("版本,40")]
    public short Version;
    [Editor("版本类型,60", "EditionType")]
    public short EditionType;
    [Editor("是否隐藏,60")]
    public bool Hide;
    [Editor("能否覆盖,60")]
    public bool CanOverride;
    [Editor("增益,60")]
    public bool IsBuff;
    [Editor("存档,60")]
    public bool IsSave;
    [Editor("能否驱散,60")]
    public bool CanBeDispel;
    [Editor("死亡消失,60")]
    public bool IsDeleteWhenDie;
    [Editor("对玩家无效,60")]
    public bool PveBuff;
    [Editor("回到城市消失,60")]
    public bool IsDeleteWhenAddToCity;
    [Editor("类型ID,60")]
    public short TypeID;
    [Editor("属性类型,100","BuffPropertyType")]
    public short PropType;
    [Editor("作用时机,80", "BuffProcessType")]
    public short ProcessType;
    /// <summary>
    /// Filled from the HoldEF cell, which is converted from XML into an array, unlike the scalar
    /// columns around it that are parsed directly.
    /// </summary>
    [Editor("一直作用效果,100")]
    public BuffHoldEffectConfig[] HoldEF;
    [Editor("触发效果,100")]
    public BuffDirectEffectConfig[] DirectEF;
    [Editor("被攻击时|消失,60")]
    public bool RemoveOnAttack;
    [Editor("被攻击时|机率,60")]
    public short RemoveRate;
    [Editor("图标|图标ID,150")]
    public string Icon;
    [Editor("图标|图标路径,150")]
    public string IconFile;
    [Editor("客户端表现,150")]
    public string ClientEffect;
    [Editor("描述信息,500")]
    public string Comment;
    [Editor("注释,500")]
    public string BuffComment;

    /// <summary>
    /// The empty constructor leaves every field at its default; values exist only after
    /// LoadReference runs on a positioned reader.
    /// </summary>
    public BuffReference()
    {
    }

    /// <summary>
    /// Numeric cells go through TryParse, so a blank, non-numeric or out-of-range cell leaves the
    /// field at 0 instead of throwing. For example, "40000" overflows short and loads as 0. A flag
    /// is true only for the exact text "1", so "true", "yes" or " 1" all load as false. Only the
    /// two struct-list blocks can abort this method.
    /// </summary>
    public override void LoadReference(ResourceUtilReader resource_reader)
    {
            // ID is parsed first so that the struct-list error messages further down can name the
            // row that failed.
            short.TryParse(resource_reader.GetValueByCol("ID"), out ID);
            Name = resource_reader.GetValueByCol("Name");
            short.TryParse(resource_reader.GetValueByCol("EditionType"), out EditionType);
            Hide = resource_reader.GetValueByCol("Hide") == "1";
            CanOverride = resource_reader.GetValueByCol("CanOverride") == "1";
            IsBuff = resource_reader.GetValueByCol("IsBuff") == "1";
            IsSave = resource_reader.GetValueByCol("IsSave") == "1";
            CanBeDispel = resource_reader.GetValueByCol("CanBeDispel") == "1";
            IsDeleteWhenDie = resource_reader.GetValueByCol("IsDeleteWhenDie") == "1";
            PveBuff = resource_reader.GetValueByCol("PveBuff") == "1";
            IsDeleteWhenAddToCity = resource_reader.GetValueByCol("IsDeleteWhenAddToCity") == "1";
            short.TryParse(resource_reader.GetValueByCol("TypeID"), out TypeID);
            short.TryParse(resource_reader.GetValueByCol("PropType"), out PropType);
            short.TryParse(resource_reader.GetValueByCol("ProcessType"), out ProcessType);
            // The XML conversion and the cast share one try. A malformed cell, or an array of the
            // wrong element type, therefore comes out as a single exception whose message starts
            // with this row's ID and embeds the original exception's text. The original is not
            // attached as an inner exception. Once it throws, every field assigned after this
            // point keeps its default.
            try
            {
                // The element type is looked up by a name string, so renaming BuffHoldEffectConfig
                // without updating this literal breaks the load at run time, not at compile time.
                Type type = StructListToXML.GetStructListType("BuffHoldEffectConfig[]");
                string strValue = resource_reader.GetValueByCol("HoldEF");
                Array arr = StructListToXML.XMLToArray(strValue, type);
                HoldEF = (BuffHoldEffectConfig[])arr;
            }catch(Exception e){
	            throw new Exception(string.Format("ID:{0} {1} ", ID, e.ToString()));
            }
            // This block follows the same pattern for the triggered-effect list. The message
            // carries only the ID, not the column, so the embedded exception text is the only way
            // to tell this failure from the HoldEF one above.
            try
            {
                Type type = StructListToXML.GetStructListType("BuffDirectEffectConfig[]");
                string strValue = resource_reader.GetValueByCol("DirectEF");
                Array arr = StructListToXML.XMLToArray(strValue, type);
                DirectEF = (BuffDirectEffectConfig[])arr;
            }catch(Exception e){
	            throw new Exception(string.Format("ID:{0} {1} ", ID, e.ToString()));
            }
            // RemoveOnAttack and RemoveRate are read independently. A rate loads even when the
            // flag reads false, and a blank rate gives 0.
            RemoveOnAttack = resource_reader.GetValueByCol("RemoveOnAttack") == "1";
            short.TryParse(resource_reader.GetValueByCol("RemoveRate"), out RemoveRate);
            // The icon, client-effect and comment strings are stored exactly as the reader returns
            // them, with no trimming or checking.
            Icon = resource_reader.GetValueByCol("Icon");
            IconFile = resource_reader.GetValueByCol("IconFile");
            ClientEffect = resource_reader.GetValueByCol("ClientEffect");
            Comment = resource_reader.GetValueByCol("Comment");
            BuffComment = resource_reader.GetValueByCol("BuffComment");
    }
}


/// <summary>
/// Reuses the fields declared by MiscReference and supplies only the loading step for them.
/// </summary>
public class MiscSubReference : MiscReference
{
    public MiscSubReference()
    {
    }

    /// <summary>
    /// An inherited member named Type receives the parsed "Type" column. Inside this class that
    /// field hides the simple name Type, which is why the struct-list block spells out System.Type.
    /// </summary>
    public override void LoadReference(ResourceUtilReader resource_reader)
    {
            short.TryParse(resource_reader.GetValueByCol("ID"), out ID);
            Name = resource_reader.GetValueByCol("Name");
            short.TryParse(resource_reader.GetValueByCol("EditionType"), out EditionType);
            Comment = resource_reader.GetValueByCol("Comment");
            // UseServer follows the same rule as every other flag here: only the exact text "1"
            // counts as true.
            UseServer = resource_reader.GetValueByCol("UseServer") == "1";
            short.TryParse(resource_reader.GetValueByCol("Type"), out Type);
            // object_json keeps the raw cell text; nothing in this method parses it.
            object_json = resource_reader.GetValueByCol("object_json");
            // misc_conf is the last step, so when its conversion throws, every other field is
            // already set. The rethrown message still carries the ID parsed at the top.
            try
            {
                System.Type type = StructListToXML.GetStructListType("MiscConfig[]");
                string strValue = resource_reader.GetValueByCol("misc_conf");
                Array arr = StructListToXML.XMLToArray(strValue, type);
                misc_conf = (MiscConfig[])arr;
            }catch(Exception e){
	            throw new Exception(string.Format("ID:{0} {1} ", ID, e.ToString()));
            }
    }
}


/// <summary>
/// One effect row: a type code, an int range given by MinVal and MaxVal, and the equipment quality,
/// level and random level it belongs to.
/// </summary>
public class EffectReference : PropDefine
{
    [Editor("ID,40")]
    public short ID;
    [Editor("名称,100")]
    public string Name;
    [Editor("版本,40")]
    public short Version;
    [Editor("版本类型,60", "EditionType")]
    public short EditionType;
    [Editor("对应品质,60")]
    public short EquipQuality;
    [Editor("对应装备等级,60")]
    public short EquipLevel;
    [Editor("伪随机等级,60")]
    public short RandomLevel;
    [Editor("效果类型,80", "HoldEffectType")]
    public short EffectType;
    [Editor("下限值,60")]
    public int MinVal;
    [Editor("上限值,60")]
    public int MaxVal;

    public EffectReference()
    {
    }

    /// <summary>
    /// Apart from Name, every column is numeric, and there is no try block or validation here. Each
    /// unparsable cell simply becomes 0, and MinVal and MaxVal are parsed separately. For example,
    /// MinVal "50" with a blank MaxVal loads as 50 and 0.
    /// </summary>
    public override void LoadReference(ResourceUtilReader resource_reader)
    {
            short.TryParse(resource_reader.GetValueByCol("ID"), out ID);
            Name = resource_reader.GetValueByCol("Name");
            short.TryParse(resource_reader.GetValueByCol("EditionType"), out EditionType);
            short.TryParse(resource_reader.GetValueByCol("EquipQuality"), out EquipQuality);
            short.TryParse(resource_reader.GetValueByCol("EquipLevel"), out EquipLevel);
            short.TryParse(resource_reader.GetValueByCol("RandomLevel"), out RandomLevel);
            short.TryParse(resource_reader.GetValueByCol("EffectType"), out EffectType);
            int.TryParse(resource_reader.GetValueByCol("MinVal"), out MinVal);
            int.TryParse(resource_reader.GetValueByCol("MaxVal"), out MaxVal);
    }
}


/// <summary>
/// One AI row: a map ID, a performance flag, and an AIEventConfig list read from the ai_str column.
/// </summary>
public class AIReference : PropDefine
{
    [Editor("ID,40")]
    public short ID;
    [Editor("AI注释,450")]
    public string Name;
    [Editor("版本,40")]
    public short Version;
    [Editor("版本类型,60", "EditionType")]
    public short EditionType;
    [Editor("所属地图,150", "Map")]
    public short Map;
    [Editor("情节表演,60")]
    public bool Performance;
    [Editor("AI,80")]
    public AIEventConfig[] ai_str;

    public AIReference()
    {
    }

    /// <summary>
    /// Map is parsed as short, so a map ID above 32767 loads as 0, the same value a blank cell
    /// gives.
    /// </summary>
    public override void LoadReference(ResourceUtilReader resource_reader)
    {
            short.TryParse(resource_reader.GetValueByCol("ID"), out ID);
            Name = resource_reader.GetValueByCol("Name");
            short.TryParse(resource_reader.GetValueByCol("EditionType"), out EditionType);
            short.TryParse(resource_reader.GetValueByCol("Map"), out Map);
            Performance = resource_reader.GetValueByCol("Performance") == "1";
            // ai_str is the only column that can abort this load. Its rethrown message carries the
            // ID parsed at the start of the method.
            try
            {
                Type type = StructListToXML.GetStructListType("AIEventConfig[]");
                string strValue = resource_reader.GetValueByCol("ai_str");
                Array arr = StructListToXML.XMLToArray(strValue, type);
                ai_str = (AIEventConfig[])arr;
            }catch(Exception e){
	            throw new Exception(string.Format("ID:{0} {1} ", ID, e.ToString()));
            }
    }
}


/// <summary>
/// One object placed on a map. Its ID is an int rather than a short, so IDs above 32767 parse
/// instead of collapsing to 0.
/// </summary>
public class MapObjectConfigReference : PropDefine
{
    [Editor("ID,40")]
    public int ID;
    [Editor("名称,40")]
    public string Name;
    [Editor("版本,40")]
    public short Version;
    [Editor("版本类型,60", "EditionType")]
    public short EditionType;
    [Editor("地图,100", "Map")]
    public short map;
    [Editor("是否是ROLE,40")]
    public bool isRole;
    [Editor("SN,40")]
    public int sn;
    /// <summary>
    /// refid and aiRefid are shorts while sn and teamID are ints, so the range that parses cleanly
    /// differs from column to column.
    /// </summary>
    [Editor("REFID,40")]
    public short refid;
    [Editor("是否可见,60")]
    public bool available;
    [Editor("位置,80")]
    public string position;
    [Editor("朝向,80")]
    public string direction;
    [Editor("显示顺序,80")]
    public int index;
    [Editor("Role配置|AI,80", "AI")]
    public short aiRefid;
    [Editor("Role配置|阵营,80")]
    public int camp;
    [Editor("Role配置|巡逻类型,80")]
    public string patrolType;
    [Editor("Role配置|路径,40")]
    public string route;
    [Editor("Role配置|队伍ID,50")]
    public int teamID;

    public MapObjectConfigReference()
    {
    }

    /// <summary>
    /// Every column is read for every row, whatever isRole says, so the role-only cells load for
    /// non-role objects too. map, refid and aiRefid parse as short, so values above 32767 in those
    /// cells load as 0.
    /// </summary>
    public override void LoadReference(ResourceUtilReader resource_reader)
    {
            int.TryParse(resource_reader.GetValueByCol("ID"), out ID);
            Name = resource_reader.GetValueByCol("Name");
            short.TryParse(resource_reader.GetValueByCol("EditionType"), out EditionType);
            short.TryParse(resource_reader.GetValueByCol("map"), out map);
            isRole = resource_reader.GetValueByCol("isRole") == "1";
            int.TryParse(resource_reader.GetValueByCol("sn"), out sn);
            short.TryParse(resource_reader.GetValueByCol("refid"), out refid);
            available = resource_reader.GetValueByCol("available") == "1";
            // position and direction stay as raw strings. Splitting them into coordinates is left
            // to whoever reads these fields.
            position = resource_reader.GetValueByCol("position");
            direction = resource_reader.GetValueByCol("direction");
            int.TryParse(resource_reader.GetValueByCol("index"), out index);
            short.TryParse(resource_reader.GetValueByCol("aiRefid"), out aiRefid);
            int.TryParse(resource_reader.GetValueByCol("camp"), out camp);
            patrolType = resource_reader.GetValueByCol("patrolType");
            route = resource_reader.GetValueByCol("route");
            int.TryParse(resource_reader.GetValueByCol("teamID"), out teamID);
    }
}


/// <summary>
/// One question row. The Export settings tag the topic and the four options as ClientOnly, and the
/// answer and difficulty as ServerOnly.
/// </summary>
public class QuestionReference : PropDefine
{
    [Editor("ID,40")]
    public int ID;
    [Editor("名称,50")]
    public string Name;
    [Editor("版本,40")]
    public short Version;
    [Editor("版本类型,60", "EditionType")]
    public short EditionType;
    [Editor("题目,200", Export = EditorAttribute.ExportType.ClientOnly)]
    public string Topic;
    [Editor("选项A,60", Export = EditorAttribute.ExportType.ClientOnly)]
    public string OptionA;
    [Editor("选项B,60", Export = EditorAttribute.ExportType.ClientOnly)]
    public string OptionB;
    [Editor("选项C,60", Export = EditorAttribute.ExportType.ClientOnly)]
    public string OptionC;
    [Editor("选项D,60", Export = EditorAttribute.ExportType.ClientOnly)]
    public string OptionD;
    [Editor("正确项,70", Export = EditorAttribute.ExportType.ServerOnly)]
    public int Answer;
    [Editor("难度,60", Export = EditorAttribute.ExportType.ServerOnly)]
    public int Difficulty;

    public QuestionReference()
    {
    }

    /// <summary>
    /// The loader reads every column whatever its Export tag says. Answer and Difficulty parse as
    /// int and become 0 when blank or non-numeric.
    /// </summary>
    public override void LoadReference(ResourceUtilReader resource_reader)
    {
            int.TryParse(resource_reader.GetValueByCol("ID"), out ID);
            Name = resource_reader.GetValueByCol("Name");
            short.TryParse(resource_reader.GetValueByCol("EditionType"), out EditionType);
            // The topic and option texts are copied verbatim, so a blank option arrives as
            // whatever the reader returns for an empty cell.
            Topic = resource_reader.GetValueByCol("Topic");
            OptionA = resource_reader.GetValueByCol("OptionA");
            OptionB = resource_reader.GetValueByCol("OptionB");
            OptionC = resource_reader.GetValueByCol("OptionC");
            OptionD = resource_reader.GetValueByCol("OptionD");
            int.TryParse(resource_reader.GetValueByCol("Answer"), out Answer);
            int.TryParse(resource_reader.GetValueByCol("Difficulty"), out Difficulty);
    }
}


/// <summary>
/// One named script row. GenericScript holds the cell's text unchanged.
/// </summary>
public class GenericScriptReference : PropDefine
{
    [Editor("ID,40")]
    public int ID;
    [Editor("名称,80")]
    public string Name;
    [Editor("版本,40")]
    public short Version;
    [Editor("版本类型,60", "EditionType")]
    public short EditionType;
    [Editor("脚本,180")]
    public string GenericScript;

    public GenericScriptReference()
    {
    }

    /// <summary>
    /// No step here can fail on bad data. A non-numeric ID or EditionType silently becomes 0.
    /// </summary>
    public override void LoadReference(ResourceUtilReader resource_reader)
    {
            int.TryParse(resource_reader.GetValueByCol("ID"), out ID);
            Name = resource_reader.GetValueByCol("Name");
            short.TryParse(resource_reader.GetValueByCol("EditionType"), out EditionType);
            GenericScript = resource_reader.GetValueByCol("GenericScript");
    }
}


/// <summary>
/// One star row: a short level limit and a StarSoulConfig list.
/// </summary>
public class StarReference : PropDefine
{
    [Editor("ID,40")]
    public int ID;
    [Editor("名称,40")]
    public string Name;
    [Editor("版本,40")]
    public short Version;
    [Editor("版本类型,60", "EditionType")]
    public short EditionType;
    [Editor("等级限制,40")]
    public short LevelLimit;
    [Editor("星魂,200")]
    public StarSoulConfig[] StarSoul;

    public StarReference()
    {
    }

    /// <summary>
    /// LevelLimit parses as short, so a cell such as "99999" loads as 0. That is the same value a
    /// blank cell gives, so the two cases look identical afterwards.
    /// </summary>
    public override void LoadReference(ResourceUtilReader resource_reader)
    {
            int.TryParse(resource_reader.GetValueByCol("ID"), out ID);
            Name = resource_reader.GetValueByCol("Name");
            short.TryParse(resource_reader.GetValueByCol("EditionType"), out EditionType);
            short.TryParse(resource_reader.GetValueByCol("LevelLimit"), out LevelLimit);
            // StarSoul is converted last, so a failure here still leaves ID, Name, EditionType and
            // LevelLimit set. The rethrown message starts with the row's ID.
            try
            {
                Type type = StructListToXML.GetStructListType("StarSoulConfig[]");
                string strValue = resource_reader.GetValueByCol("StarSoul");
                Array arr = StructListToXML.XMLToArray(strValue, type);
                StarSoul = (StarSoulConfig[])arr;
            }catch(Exception e){
	            throw new Exception(string.Format("ID:{0} {1} ", ID, e.ToString()));
            }
    }
}


/// <summary>
/// One suit row whose only structured column is a SuitHoldEffectConfig list.
/// </summary>
public class SuitReference : PropDefine
{
    [Editor("ID,40")]
    public int ID;
    [Editor("名称,40")]
    public string Name;
    [Editor("版本,40")]
    public short Version;
    [Editor("版本类型,60", "EditionType")]
    public short EditionType;
    [Editor("套装效果,40")]
    public SuitHoldEffectConfig[] SuitEffect;

    public SuitReference()
    {
    }

    /// <summary>
    /// The SuitEffect conversion is the only step that can throw, and its message carries the ID
    /// parsed first.
    /// </summary>
    public override void LoadReference(ResourceUtilReader resource_reader)
    {
            int.TryParse(resource_reader.GetValueByCol("ID"), out ID);
            Name = resource_reader.GetValueByCol("Name");
            short.TryParse(resource_reader.GetValueByCol("EditionType"), out EditionType);
            try
            {
                Type type = StructListToXML.GetStructListType("SuitHoldEffectConfig[]");
                string strValue = resource_reader.GetValueByCol("SuitEffect");
                Array arr = StructListToXML.XMLToArray(strValue, type);
                SuitEffect = (SuitHoldEffectConfig[])arr;
            }catch(Exception e){
	            throw new Exception(string.Format("ID:{0} {1} ", ID, e.ToString()));
            }
    }
}


/// <summary>
/// One production row. Three columns use the MaterialListConfig element type and one uses
/// ProductConfig. The remaining columns are plain ints, flags and strings.
/// </summary>
public class ProductReference : PropDefine
{
    [Editor("ID,40")]
    public int ID;
    [Editor("名字,100")]
    public string Name;
    [Editor("版本,40")]
    public short Version;
    [Editor("版本类型,60", "EditionType")]
    public short EditionType;
    /// <summary>
    /// The label gives ProductTime in milliseconds. The loader stores the parsed int as is, without
    /// scaling.
    /// </summary>
    [Editor("制造时间(毫秒),60")]
    public int ProductTime;
    [Editor("角色等级,60")]
    public short RoleLevel;
    [Editor("物品ID, 130","Item")]
    public int itemID;
    /// <summary>
    /// IsCompound and IsConversion are separate flags read from their own cells, so a row can load
    /// with both true or both false.
    /// </summary>
    [Editor("生产方式|道具合成, 60","bool")]
    public bool IsCompound;
    [Editor("生产方式|兑换道具, 60","bool")]
    public bool IsConversion;
    [Editor("材料消耗列表,300")]
    public MaterialListConfig[] MaterialList;
    [Editor("固定产出,130")]
    public MaterialListConfig[] ProductItemRef;
    [Editor("分解产出,130")]
    public MaterialListConfig[] DecompoundRef;
    [Editor("随机产出,100")]
    public ProductConfig[] ProductRateItemRef;
    [Editor("合成机率,60")]
    public int CompoundRate;
    [Editor("图标路径,70")]
    public string AvatarIconPath;
    [Editor("图标,70")]
    public string AvatarIcon;
    [Editor("注释,130")]
    public string Comment;

    public ProductReference()
    {
    }

    /// <summary>
    /// The four struct-list blocks run in column order. If one throws, the fields after it stay at
    /// their defaults, including the later lists, CompoundRate and the icon and comment strings.
    /// </summary>
    public override void LoadReference(ResourceUtilReader resource_reader)
    {
            int.TryParse(resource_reader.GetValueByCol("ID"), out ID);
            Name = resource_reader.GetValueByCol("Name");
            short.TryParse(resource_reader.GetValueByCol("EditionType"), out EditionType);
            int.TryParse(resource_reader.GetValueByCol("ProductTime"), out ProductTime);
            short.TryParse(resource_reader.GetValueByCol("RoleLevel"), out RoleLevel);
            int.TryParse(resource_reader.GetValueByCol("itemID"), out itemID);
            IsCompound = resource_reader.GetValueByCol("IsCompound") == "1";
            IsConversion = resource_reader.GetValueByCol("IsConversion") == "1";
            // MaterialList, ProductItemRef and DecompoundRef share both the element type and the
            // ID-only message prefix. Only the embedded exception text shows which of these
            // columns failed.
            try
            {
                Type type = StructListToXML.GetStructListType("MaterialListConfig[]");
                string strValue = resource_reader.GetValueByCol("MaterialList");
                Array arr = StructListToXML.XMLToArray(strValue, type);
                MaterialList = (MaterialListConfig[])arr;
            }catch(Exception e){
	            throw new Exception(string.Format("ID:{0} {1} ", ID, e.ToString()));
            }
            try
            {
                Type type = StructListToXML.GetStructListType("MaterialListConfig[]");
                string strValue = resource_reader.GetValueByCol("ProductItemRef");
                Array arr = StructListToXML.XMLToArray(strValue, type);
                ProductItemRef = (MaterialListConfig[])arr;
            }catch(Exception e){
	            throw new Exception(string.Format("ID:{0} {1} ", ID, e.ToString()));
            }
            try
            {
                Type type = StructListToXML.GetStructListType("MaterialListConfig[]");
                string strValue = resource_reader.GetValueByCol("DecompoundRef");
                Array arr = StructListToXML.XMLToArray(strValue, type);
                DecompoundRef = (MaterialListConfig[])arr;
            }catch(Exception e){
	            throw new Exception(string.Format("ID:{0} {1} ", ID, e.ToString()));
            }
            // ProductRateItemRef uses a different element type, ProductConfig. A cell written in
            // MaterialListConfig form for this column fails inside this block, not in the ones
            // above.
            try
            {
                Type type = StructListToXML.GetStructListType("ProductConfig[]");
                string strValue = resource_reader.GetValueByCol("ProductRateItemRef");
                Array arr = StructListToXML.XMLToArray(strValue, type);
                ProductRateItemRef = (ProductConfig[])arr;
            }catch(Exception e){
	            throw new Exception(string.Format("ID:{0} {1} ", ID, e.ToString()));
            }
            // CompoundRate is stored as a plain int without scaling; blank or non-numeric text
            // gives 0.
            int.TryParse(resource_reader.GetValueByCol("CompoundRate"), out CompoundRate);
            AvatarIconPath = resource_reader.GetValueByCol("AvatarIconPath");
            AvatarIcon = resource_reader.GetValueByCol("AvatarIcon");
            Comment = resource_reader.GetValueByCol("Comment");
    }
}


/// <summary>
/// One row of a levelled deploy table. Level and OpenLevel are shorts, and the spirit, money and
/// rate values are ints.
/// </summary>
public class SoulDeployReference : PropDefine
{
    [Editor("ID,40")]
    public short ID;
    [Editor("名称,100")]
    public string Name;
    [Editor("版本,40")]
    public short Version;
    [Editor("版本类型,60", "EditionType")]
    public short EditionType;
    [Editor("阵法类型,80", "SoulDeployPos")]
    public int DeployPos;
    [Editor("等级,80")]
    public short Level;
    [Editor("下一级灵力,80")]
    public int NextLevelSpirit;
    /// <summary>
    /// The label gives PropAddRate as a percentage. The loader keeps the raw int, so a cell of "15"
    /// loads as 15, not 0.15.
    /// </summary>
    [Editor("属性加成(百分比),100")]
    public int PropAddRate;
    [Editor("开放等级,80")]
    public short OpenLevel;
    [Editor("炼阵|增加灵力,100")]
    public int AddSpirit;
    [Editor("炼阵|花费铜钱,100")]
    public int CostMoney;
    /// <summary>
    /// The label gives DoubleRate in parts per ten thousand, so 2500 would correspond to 25
    /// percent. The loader stores the integer unchanged.
    /// </summary>
    [Editor("炼阵|双倍几率(万分比),120")]
    public int DoubleRate;
    [Editor("图标ID,100")]
    public string Icon;
    [Editor("图标路径,100")]
    public string IconPath;
    [Editor("注释,130")]
    public string Comment;

    public SoulDeployReference()
    {
    }

    /// <summary>
    /// There are no struct lists here and no try block. Every numeric column falls back to 0 on bad
    /// text, and DeployPos, unlike the short Level, parses as an int.
    /// </summary>
    public override void LoadReference(ResourceUtilReader resource_reader)
    {
            short.TryParse(resource_reader.GetValueByCol("ID"), out ID);
            Name = resource_reader.GetValueByCol("Name");
            short.TryParse(resource_reader.GetValueByCol("EditionType"), out EditionType);
            int.TryParse(resource_reader.GetValueByCol("DeployPos"), out DeployPos);
            short.TryParse(resource_reader.GetValueByCol("Level"), out Level);
            int.TryParse(resource_reader.GetValueByCol("NextLevelSpirit"), out NextLevelSpirit);
            int.TryParse(resource_reader.GetValueByCol("PropAddRate"), out PropAddRate);
            short.TryParse(resource_reader.GetValueByCol("OpenLevel"), out OpenLevel);
            int.TryParse(resource_reader.GetValueByCol("AddSpirit"), out AddSpirit);
            int.TryParse(resource_reader.GetValueByCol("CostMoney"), out CostMoney);
            int.TryParse(resource_reader.GetValueByCol("DoubleRate"), out DoubleRate);
            Icon = resource_reader.GetValueByCol("Icon");
            IconPath = resource_reader.GetValueByCol("IconPath");
            Comment = resource_reader.GetValueByCol("Comment");
    }
}


/// <summary>
/// One weapon row: nine int stat columns, a short Occupation, a Level and a NextID, plus a
/// GodWeaponRecastConfig list of recast costs.
/// </summary>
public class GodWeaponReference : PropDefine
{
    [Editor("ID,40")]
    public short ID;
    [Editor("名称,100")]
    public string Name;
    [Editor("版本,40")]
    public short Version;
    [Editor("版本类型,60", "EditionType")]
    public short EditionType;
    [Editor("显示名称,100")]
    public string ShowName;
    [Editor("职业,60", "RoleOccupation")]
    public short Occupation;
    [Editor("品阶,60")]
    public short Level;
    /// <summary>
    /// NextID refers to another row's ID by value only. A blank cell reads as 0, and nothing in
    /// this class checks that the target row exists.
    /// </summary>
    [Editor("下一ID,60")]
    public short NextID;
    [Editor("属性|生命值上限,80")]
    public int max_hp;
    [Editor("属性|普通攻击,80")]
    public int normal_atk;
    [Editor("属性|普通防御,80")]
    public int normal_def;
    [Editor("属性|命中值,80")]
    public int hit_value;
    [Editor("属性|闪避值,80")]
    public int dodge_value;
    [Editor("属性|暴击值,80")]
    public int crit_value;
    [Editor("属性|免爆值,80")]
    public int critavoid_value;
    [Editor("属性|全属性攻击,80")]
    public int all_attr_atk;
    [Editor("属性|全属性防御,80")]
    public int all_attr_def;
    [Editor("重铸消耗材料,80")]
    public GodWeaponRecastConfig[] RecastCost;
    [Editor("图标|图标ID,100")]
    public string Icon;
    [Editor("图标|图标路径,100")]
    public string IconFile;
    [Editor("资源路径,150")]
    public string Resource;
    [Editor("说明,300")]
    public string Comment;
    [Editor("注释,300")]
    public string Note;

    public GodWeaponReference()
    {
    }

    /// <summary>
    /// The stat columns parse as int and each defaults to 0 independently, so a row with some blank
    /// stats still loads with the rest filled.
    /// </summary>
    public override void LoadReference(ResourceUtilReader resource_reader)
    {
            short.TryParse(resource_reader.GetValueByCol("ID"), out ID);
            Name = resource_reader.GetValueByCol("Name");
            short.TryParse(resource_reader.GetValueByCol("EditionType"), out EditionType);
            ShowName = resource_reader.GetValueByCol("ShowName");
            short.TryParse(resource_reader.GetValueByCol("Occupation"), out Occupation);
            short.TryParse(resource_reader.GetValueByCol("Level"), out Level);
            short.TryParse(resource_reader.GetValueByCol("NextID"), out NextID);
            int.TryParse(resource_reader.GetValueByCol("max_hp"), out max_hp);
            int.TryParse(resource_reader.GetValueByCol("normal_atk"), out normal_atk);
            int.TryParse(resource_reader.GetValueByCol("normal_def"), out normal_def);
            int.TryParse(resource_reader.GetValueByCol("hit_value"), out hit_value);
            int.TryParse(resource_reader.GetValueByCol("dodge_value"), out dodge_value);
            int.TryParse(resource_reader.GetValueByCol("crit_value"), out crit_value);
            int.TryParse(resource_reader.GetValueByCol("critavoid_value"), out critavoid_value);
            int.TryParse(resource_reader.GetValueByCol("all_attr_atk"), out all_attr_atk);
            int.TryParse(resource_reader.GetValueByCol("all_attr_def"), out all_attr_def);
            // RecastCost is the only step that can throw. When it does, Icon, IconFile, Resource,
            // Comment and Note stay unset, and the message names the ID parsed at the top.
            try
            {
                Type type = StructListToXML.GetStructListType("GodWeaponRecastConfig[]");
                string strValue = resource_reader.GetValueByCol("RecastCost");
                Array arr = StructListToXML.XMLToArray(strValue, type);
                RecastCost = (GodWeaponRecastConfig[])arr;
            }catch(Exception e){
	            throw new Exception(string.Format("ID:{0} {1} ", ID, e.ToString()));
            }
            Icon = resource_reader.GetValueByCol("Icon");
            IconFile = resource_reader.GetValueByCol("IconFile");
            Resource = resource_reader.GetValueByCol("Resource");
            Comment = resource_reader.GetValueByCol("Comment");
            Note = resource_reader.GetValueByCol("Note");
    }
}


/// <summary>
/// One achievement row: two kind codes, an AchieveConditionConfig list of conditions, an int reward
/// amount, an AchieveAward list, points and a display order.
/// </summary>
public class AchieveReference : PropDefine
{
    [Editor("ID,40")]
    public short ID;
    [Editor("成就名称,80")]
    public string Name;
    [Editor("版本,40")]
    public short Version;
    [Editor("版本类型,60", "EditionType")]
    public short EditionType;
    [Editor("成就类型,100", "AchieveKind1")]
    public short AchieveKind1;
    [Editor("成就小类型,100", "AchieveKind2")]
    public short AchieveKind2;
    [Editor("获取条件,120")]
    public AchieveConditionConfig[] Condition;
    [Editor("成就奖励元宝,100")]
    public int amount;
    [Editor("成就奖励道具,80")]
    public AchieveAward[] award;
    [Editor("成就点数,100")]
    public int point;
    [Editor("顺序,60")]
    public int index;
    [Editor("成就描述,130")]
    public string Comment;

    public AchieveReference()
    {
    }

    /// <summary>
    /// The two struct-list blocks bracket the amount column. A Condition failure leaves amount,
    /// award, point, index and Comment unset, while an award failure leaves only point, index and
    /// Comment unset.
    /// </summary>
    public override void LoadReference(ResourceUtilReader resource_reader)
    {
            short.TryParse(resource_reader.GetValueByCol("ID"), out ID);
            Name = resource_reader.GetValueByCol("Name");
            short.TryParse(resource_reader.GetValueByCol("EditionType"), out EditionType);
            short.TryParse(resource_reader.GetValueByCol("AchieveKind1"), out AchieveKind1);
            short.TryParse(resource_reader.GetValueByCol("AchieveKind2"), out AchieveKind2);
            // The Condition conversion failure is wrapped with the row's ID, like every list
            // column in these loaders.
            try
            {
                Type type = StructListToXML.GetStructListType("AchieveConditionConfig[]");
                string strValue = resource_reader.GetValueByCol("Condition");
                Array arr = StructListToXML.XMLToArray(strValue, type);
                Condition = (AchieveConditionConfig[])arr;
            }catch(Exception e){
	            throw new Exception(string.Format("ID:{0} {1} ", ID, e.ToString()));
            }
            int.TryParse(resource_reader.GetValueByCol("amount"), out amount);
            // award follows the same wrap-and-rethrow rule. Its message cannot be told from a
            // Condition failure except by the embedded exception text.
            try
            {
                Type type = StructListToXML.GetStructListType("AchieveAward[]");
                string strValue = resource_reader.GetValueByCol("award");
                Array arr = StructListToXML.XMLToArray(strValue, type);
                award = (AchieveAward[])arr;
            }catch(Exception e){
	            throw new Exception(string.Format("ID:{0} {1} ", ID, e.ToString()));
            }
            // point and index parse as int and default to 0, so rows with a blank order value all
            // share index 0.
            int.TryParse(resource_reader.GetValueByCol("point"), out point);
            int.TryParse(resource_reader.GetValueByCol("index"), out index);
            Comment = resource_reader.GetValueByCol("Comment");
    }
}


/// <summary>
/// Maps one quest name to three short quest IDs, one for each of the three camps labelled in the
/// editor attributes.
/// </summary>
public class QuestSwitchByCampReference : PropDefine
{
    [Editor("ID,40")]
    public short ID;
    [Editor("任务名称,80")]
    public string Name;
    [Editor("版本,40")]
    public short Version;
    [Editor("版本类型,60", "EditionType")]
    public short EditionType;
    [Editor("蜀国任务ID,100")]
    public short QuestIdCampA;
    [Editor("魏国任务ID,100")]
    public short QuestIdCampB;
    [Editor("吴国任务ID,100")]
    public short QuestIdCampC;

    public QuestSwitchByCampReference()
    {
    }

    /// <summary>
    /// All three quest IDs parse as short independently. A blank cell gives 0 for that camp, and
    /// quest IDs above 32767 also load as 0.
    /// </summary>
    public override void LoadReference(ResourceUtilReader resource_reader)
    {
            short.TryParse(resource_reader.GetValueByCol("ID"), out ID);
            Name = resource_reader.GetValueByCol("Name");
            short.TryParse(resource_reader.GetValueByCol("EditionType"), out EditionType);
            short.TryParse(resource_reader.GetValueByCol("QuestIdCampA"), out QuestIdCampA);
            short.TryParse(resource_reader.GetValueByCol("QuestIdCampB"), out QuestIdCampB);
            short.TryParse(resource_reader.GetValueByCol("QuestIdCampC"), out QuestIdCampC);
    }
}
