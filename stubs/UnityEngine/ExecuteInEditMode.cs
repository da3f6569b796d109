// Заглушка движка Unity (движок не воссоздаётся): отметка скрипта, работающего в редакторе
using System;

namespace UnityEngine
{
    public class ExecuteInEditMode : Attribute
    {
    }
}
