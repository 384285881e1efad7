/*
 * Shares one FileHelpers MultiRecordEngine across importers. The subclass factory builds it on
 * first access, and it is reused after that. The import layout is attached from outside.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.ImportacoesBoletos
{
    public abstract class BaseServicosFileHelpersImportacaoCsv
    {
        private MultiRecordEngine _engineDeGeracaoDoArquivo;
        protected abstract MultiRecordEngine CrieEngineDeGeracaoDoArquivo();

        public MultiRecordEngine EngineDeGeracaoDoArquivo => _engineDeGeracaoDoArquivo ??= CrieEngineDeGeracaoDoArquivo();

        public LayoutLeitorBoletoImportacao LayoutLeitorBoletoImportacao { get; set; }
    }
}
