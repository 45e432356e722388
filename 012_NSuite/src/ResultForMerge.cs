/*
 * Result type for a merge call that adds nothing to ResultBase.
 */
namespace NSuite
{
    public class ResultForMerge: ResultBase
    {
        public ResultForMerge(){}
    }
}
