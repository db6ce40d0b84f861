/*
 * Contract for a motor-selection form: build it from level settings, read back a MotorSearch, and
 * refresh it from a search and level list.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using MotorSelection.Definition.Class;
using MotorSelection.Definition.Enum;
using MotorSelection.Properties;

namespace MotorSelection.MotorSelect
{
    interface IMotorSelect
    {
        void InitForm(List<LevelSet> levelSets);
        MotorSearch GetSearch();
        void RefreshForm(MotorSearch m,List<LevelSet> levelSet);
        List<LevelSet> LevelSets { get;}
    }
}
