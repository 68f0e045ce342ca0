/*
 * Names a group and the type of modules it holds. The parameterless and name-only constructors
 * both chain to the full one with the undefined module type, and the parameterless one also passes
 * an empty name.
 */
using HomeControl.Constants.Enumerations;

namespace HomeControl.DataItems
{

    public class GroupDataItem
    {
        public GroupDataItem()
          : this(GroupModuleTypeEnum.undefined, string.Empty)
        { }

        public GroupDataItem(string newGroupName)
        : this(GroupModuleTypeEnum.undefined, newGroupName)
        { }

        public GroupDataItem(GroupModuleTypeEnum modulesType, string newGroupName)
        {
            ModulesType = modulesType;
            Name = newGroupName;
        }

        public string Name
        {
            get;
            set;
        }

        public GroupModuleTypeEnum ModulesType
        {
            get;
            set;
        }
    }
}
