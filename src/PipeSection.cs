namespace SYVINO
{
    /// <summary>
    /// 管段：one section of the pipe network as read from syvino_sr.dat.
    /// </summary>
    public class PipeSection
    {
        public int StartNode { get; set; }//起始节点
        public int EndNode { get; set; }//终止节点
        public int PipeSectionNumber { get; set; }//管段编号
    }
}
