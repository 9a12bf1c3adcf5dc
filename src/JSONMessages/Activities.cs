using System.Collections.Generic;

namespace BelriRix.JSONMessages
{
    public class Activities : List<Activity>
    {
    }
}
