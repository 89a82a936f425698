/*
 * The task priority and task type enums start at 1, so a default value of zero matches no member.
 */
using System.Threading.Tasks;


namespace FinDataLib.Classes
{
    public static class clsTasks
    {
        public enum TaskPriority
        {
            Low = 1, Medium = 2, High = 3
        }
        public enum TaskType
        {
            Task = 1, Reminder = 2
        }

    }
}
