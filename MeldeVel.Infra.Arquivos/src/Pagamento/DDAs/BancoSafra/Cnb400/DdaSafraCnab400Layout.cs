using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoSafra.Cnb400
{
    /// <summary>
    /// Registers the CNAB 400 direct-debit layout for bank code 422 so it can be picked by code,
    /// country and layout type. It reports no PIX support. The three Obter methods return default,
    /// which is null for Dictionary, so callers must handle null rather than an empty map.
    /// </summary>
    public class DdaSafraCnab400Layout : ILayoutDePagamento, ILayoutBancario
    {
        /// <summary>
        /// Lista com os codigos dos banco suportados por este layout.
        /// </summary>
        private readonly List<string> _listaDeBanco = new();

        /// <summary>
        /// The bank list is built once per instance, and CodigosDeBanco hands out that same list. A
        /// caller that adds to it changes this layout's supported banks. Paises, by contrast,
        /// returns a new list on every access.
        /// </summary>
        public DdaSafraCnab400Layout() => _listaDeBanco.Add("422");

        /// <summary>
        /// Código de identificação do layout.
        /// </summary>
        public string CodigoDoLayout => "DDA_SAFRA400";

        /// <summary>
        /// Descrição do layout de arquivo (informação para pesquisa)
        /// </summary>
        public string DescricaoDoLayout => "DDA Safra CNAB 400";

        /// <summary>
        /// Código do banco (3 dígitos).
        /// </summary>
        public List<string> CodigosDeBanco => _listaDeBanco;

        /// <summary>
        /// Códigos dos países compadijeis com este layout - para > 1 país sinaliar como GENERICO
        /// </summary>
        public List<string> Paises => new() { "BR" };

        /// <summary>
        /// Indica o tipo do layout.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutDda.To<int>();

        /// <summary>
        /// Informa se o layout gerado implementa PIX.
        /// </summary>
        public bool PixImplementado => false;

        /// <summary>
        /// Obtém a lista de finalidades do arquivo.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> ObterFinalidades() =>default;

        /// <summary>
        /// Obtém a lista de ocorrências do arquivo.
        /// </summary>
        public Dictionary<string, string> ObterOcorrencias() => default;

        /// <summary>
        /// Obtém a situação das ocorrências do arquivo.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasOcorrencias() =>default;
    }
}
