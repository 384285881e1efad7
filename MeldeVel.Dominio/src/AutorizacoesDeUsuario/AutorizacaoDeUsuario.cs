/*
 * Holds one permission entry granted to a user. The permission type is stored as a one-letter code
 * and exposed through a two-way enum mapping.
 */
namespace MeldeVel.Dominio.AutorizacoesDeUsuario
{
    public class AutorizacaoDeUsuario
    {
        private const string Nenhuma = "N";
        private const string Varias = "V";
        private const string Completa = "F";
        private const string SomenteLeitura = "R";
        private const string Indefinida = "U";

        public int Usuario { get; set; }
        public string PermissaoId { get; set; }
        public string TipoPermissao { get; set; }

        // se tivéssemos enum no banco de dados
        public TipoDePermissaoEnum TipoPermissaoEnum
        {
            get
            {
                // Any code other than the four known letters, including null, reads as Nenhuma.
                // For example, a stored "X" reads as Nenhuma and is written back as "N" if the
                // enum is assigned again.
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
                    // An enum value with no declared case, such as an arbitrary cast integer, is
                    // stored as the Nenhuma code instead of failing.
                    default: TipoPermissao = Nenhuma; break;
                }
            }
        }
    }
}
