/*
 * Result type for a completed merge that adds nothing to ResultBase.
 */
namespace NSuite
{
    public class ResultForMergeDone : ResultBase
    {
        public ResultForMergeDone(){}
    }
}
