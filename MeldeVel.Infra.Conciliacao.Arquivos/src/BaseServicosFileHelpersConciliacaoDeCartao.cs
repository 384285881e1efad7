/*
 * Holds the FileHelpers MultiRecordEngine for a reader. The subclass's
 * CrieEngineDeGeracaoDoArquivo creates it on first access, and the same instance reuses it on
 * every later access.
 */
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao
{
    public abstract class BaseServicosFileHelpersConciliacaoDeCartao
    {
        private MultiRecordEngine _engineDeGeracaoDoArquivo;

        public MultiRecordEngine EngineDeGeracaoDoArquivo
        {
            get { return _engineDeGeracaoDoArquivo ?? (_engineDeGeracaoDoArquivo = CrieEngineDeGeracaoDoArquivo()); }
        }

        public IConciliacaoCartao ConciliacaoDeCartao { get; set; }

        public ILayoutDeConciliacaoDeCartao LayoutDeConciliacaoDeCartao { get; set; }

        protected abstract MultiRecordEngine CrieEngineDeGeracaoDoArquivo();
    }
}
