/*
 * Holds one permission entry granted to a group. It keeps the type as a one-letter code behind a
 * two-way enum mapping that matches the per-user entry.
 */
namespace MeldeVel.Dominio.AutorizacoesDeUsuario
{
    public class AutorizacaoDoGrupo
    {
        private const string Nenhuma = "N";
        private const string Varias = "V";
        private const string Completa = "F";
        private const string SomenteLeitura = "R";
        private const string Indefinida = "U";

        public int Grupo { get; set; }
        public string PermissaoId { get; set; }
        public string TipoPermissao { get; set; }

        // se tivéssemos enum no banco de dados
        public TipoDePermissaoEnum TipoPermissaoEnum
        {
            get
            {
                // The switch compares exactly, so a stored lowercase "f" does not match "F" and
                // reads as Nenhuma, as do null and any other unknown code.
                switch (TipoPermissao)
                {
                    case Varias: return TipoDePermissaoEnum.Varias;
                    case Completa: return TipoDePermissaoEnum.Completa;
                    case SomenteLeitura: return TipoDePermissaoEnum.SomenteLeitura;
                    case Indefinida: return TipoDePermissaoEnum.Indefinida;
                    default: return TipoDePermissaoEnum.Nenhuma;
                }
            }
            set
            {
                switch (value)
                {
                    case TipoDePermissaoEnum.Varias: TipoPermissao = Varias; break;
                    case TipoDePermissaoEnum.Completa: TipoPermissao = Completa; break;
                    case TipoDePermissaoEnum.SomenteLeitura: TipoPermissao = SomenteLeitura; break;
                    case TipoDePermissaoEnum.Indefinida: TipoPermissao = Indefinida; break;
                    case TipoDePermissaoEnum.Nenhuma: TipoPermissao = Nenhuma; break;
                    // An enum value with no matching case, such as an arbitrary cast integer, is
                    // saved as the Nenhuma code.
                    default: TipoPermissao = Nenhuma; break;
                }
            }
        }
    }
}
