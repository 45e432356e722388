/*
 * Derives from ResultBase and adds only a parameterless constructor.
 */
using NSuite;

namespace NSuite
{
    public class ResultForOpened : ResultBase
    {
      


        public ResultForOpened()
        { 
        
        }
    }
}
