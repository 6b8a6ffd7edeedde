/*
 * Declares an empty internal class with no fields or methods.
 */
using UnityEngine;

namespace Assets.script.ty.modules.task.vo
{
    class TaskAcceptVO
    {
    }
}
