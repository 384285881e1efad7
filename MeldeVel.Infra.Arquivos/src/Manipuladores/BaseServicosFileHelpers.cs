/*
 * Base for file generators built on FileHelpers: a subclass supplies a MultiRecordEngine and the
 * records to write, and GereArquivo writes them to a path. Both the engine and the record list are
 * created lazily on first access and kept for the object's lifetime, so repeated calls reuse the
 * same ones. The settable properties carry the account, layout and file data a subclass may read
 * while building them.
 */
using System.Collections;
using FileHelpers;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Arquivos.Pagamento;
using MeldeVel.Infra.Arquivos.Pagamento.DDAs;

namespace MeldeVel.Infra.Arquivos.Manipuladores
{
    public abstract class BaseServicosFileHelpers
    {
        private MultiRecordEngine _engineDeGeracaoDoArquivo;

        private IEnumerable _listaDeRegistros;

        public MultiRecordEngine EngineDeGeracaoDoArquivo => _engineDeGeracaoDoArquivo ?? (_engineDeGeracaoDoArquivo = CrieEngineDeGeracaoDoArquivo());

        IEnumerable ListaDeRegistros => _listaDeRegistros ?? (_listaDeRegistros = CrieListaDeRegistros());

        protected BaseServicosFileHelpers()
        {
        }

        protected abstract MultiRecordEngine CrieEngineDeGeracaoDoArquivo();

        protected abstract IEnumerable CrieListaDeRegistros();

        public ContaCorrente ContaCorrente { get; set; }

        public DdaArquivo DdaArquivo { get; set; }

        public ILayoutBancario LayoutBancario { get; set; }

        public ExtratoArquivo ExtratoArquivo { get; set; }

        public ContaCorrenteCobranca ContaCorrenteCobranca { get; set; }

        public AdministracaoCredito AdministracaoCredito { get; set; }

        public void GereArquivo(string caminhoENomeDoArquivo)
        {
            // .NET Framework's default (ANSI, Windows-1252): one byte a character and no byte-order mark, which Mono's default (UTF-8) writes
            EngineDeGeracaoDoArquivo.Encoding = System.Text.Encoding.GetEncoding(1252);
            // The record list comes from CrieListaDeRegistros, built once per object, and is
            // written with the encoding set just above.
            EngineDeGeracaoDoArquivo.WriteFile(caminhoENomeDoArquivo, ListaDeRegistros);
            // Runs only after the file is fully written, so an override can post-process the
            // finished file; the base version does nothing.
            CorrigirArquivosQuandoNecessario(caminhoENomeDoArquivo);
        }

        public virtual void CorrigirArquivosQuandoNecessario(string caminhoENomeDoArquivo)
        {

        }
    }
}
