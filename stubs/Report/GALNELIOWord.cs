// Stand-in for the report engine GALNELIOWord.GALNELIOWord: the same engine as KDKWord.KDKWord
// under another name (ClsPrintSch5, ClsRptFormI), passed where a KDKWord is expected.
namespace GALNELIOWord
{
    public class GALNELIOWord : KDKWord.KDKWord { }
}
