// Stand-in for the maker's Obberel.UI library: the kind of a status-bar message. A caller casts it to
// BoMessageTime; the value follows BoStatusBarMessageType (smt_Error = 2). Called members only.
namespace Obberel.UI
{
    public enum TipoDeMensagem
    {
        Erro = 2
    }
}
