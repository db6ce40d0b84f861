/*
 * Static state shared app-wide: the tool type, the open project and the unsaved-changes flag.
 */
using MotorSelection.Definition.Class;
using System;
using MotorSelection.Definition.Enum;

namespace MotorSelection
{
    internal class MotorProject
    {
        //用于记录当前软件工作状态，什么事伺服电机，什么是步进电机
        public static MotorSelectionToolType Type;
 
        public static Project CurProject;
        public static bool IsChange = false;

    }
}
