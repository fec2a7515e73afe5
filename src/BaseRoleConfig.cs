using System;

/// <summary>
/// A row of the role appearance table: the appearance's clips and the root bone of its skeleton.
/// </summary>
public class BaseRoleConfig : PropDefine
{
    [Editor("外观ID,60")]
    public int ID;
    [Editor("根骨骼,100")]
    public string RootBone;
    [Editor("动画,300")]
    public RoleAnimationConfig[] Animations;

    public int ApprId
    {
        get { return ID; }
    }

    public override void LoadReference(ResourceUtilReader resource_reader)
    {
        int.TryParse(resource_reader.GetValueByCol("ID"), out ID);
        RootBone = resource_reader.GetValueByCol("RootBone");
        try
        {
            Animations = (RoleAnimationConfig[])StructListToXML.XMLToArray(resource_reader.GetValueByCol("Animations"), StructListToXML.GetStructListType("RoleAnimationConfig[]"));
        }
        catch (Exception e)
        {
            throw new Exception(string.Format("ID:{0} {1} ", ID, e.ToString()));
        }
    }
}
