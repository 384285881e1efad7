/*
 * Imports card reconciliation data into batches of lines, and later approves, un-approves or
 * removes those batches. Aberto picks the layout and consolidator. It then calls
 * ObterNovoImportacaoDeMovimentoDeCartao, which drives the shared _conciliacaoCartao reader once
 * for a file, or once per origin group and day for web services.
 * PreencherLinhasDaImportacaoDeMovimentoDeCartao turns the returned transactions into lines
 * through the Formata* methods, which read lookup lists cached in fields. Aberto saves each batch
 * in its own transaction. Aprovar copies the stored lines into MovimentoDeCartao records, Cancelar
 * deletes them again, and ImportacaoAutomatica runs Aberto for yesterday's web-service data or for
 * every file in a return folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.IO;
using MeldeVel.Dominio.ConciliacaoDeCartao.Bandeiras;
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.ConciliacaoDeCartao.Layouts;
using MeldeVel.Dominio.ConciliacaoDeCartao.MotivoDeAjuste;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao.Filtro;
using MeldeVel.Dominio.ConciliacaoDeCartao.Operadoras;
using MeldeVel.Dominio.ConciliacaoDeCartao.StatusDeCredito;
using MeldeVel.Dominio.ConciliacaoDeCartao.TipoDeAjuste;
using MeldeVel.Dominio.ConciliacaoDeCartao.TipoDeCaptura;
using MeldeVel.Dominio.ConciliacaoDeCartao.TipoDeTransacao;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao.Filtro;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao;
using MeldeVel.Infra.Tipos.Extensoes;
namespace MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao
{
    /// <summary>
    /// Every import overwrites the reader and the lookup list fields below. Two imports sharing one
    /// instance would therefore read and overwrite each other's values.
    /// </summary>
    public class ServicoDeImportacaoDeMovimentoDeCartao : IServicoDeImportacaoDeMovimentoDeCartao
    {
        /// <summary>
        /// Used only to open transactions. Each unit of work calls Crie() and then calls Complete
        /// on the returned object once its writes have succeeded.
        /// </summary>
        private readonly IControleDeTransacao _controleDeTransacao;
        /// <summary>
        /// The reader that parses a file or calls a web service. Its properties are set before each
        /// LeiaRetornoConciliacao or ObterToken call. Its results are read back afterwards:
        /// TransacaoDeCartao, the header values and the authorization keys.
        /// </summary>
        private readonly IConciliacaoCartao _conciliacaoCartao;
        private readonly IUsuarioConectado _usuarioConectado;
        private readonly ITodosOsProdutosDoContrato _todosOsProdutosDoContrato;
        private readonly ITodasAsBandeiras _todasAsBandeiras;
        private readonly ITodosTiposDeTransacao _todosTiposDeTransacao;
        private readonly ITodosTiposDeAjuste _todosTiposDeAjuste;
        private readonly ITodosMotivosDeAjuste _todosMotivosDeAjuste;
        private readonly ITodosTiposDeCaptura _tiposDeCaptura;
        private readonly ITodosStatusDeCreditoDaOperadora _todosStatusDeCreditoDaOperadora;
        private readonly ITodasImportacaoDeMovimentoDeCartao _todasImportacaoDeMovimentoDeCartao;
        private readonly ITodasImportacaoDeMovimentoDeCartaoLinha _todasImportacaoDeMovimentoDeCartaoLinha;
        private readonly ITodosMovimentoDeCartao _todosMovimentoDeCartao;
        /// <summary>
        /// Detects the layout from the file and supplies its operator code, reconciliation type and
        /// layout code.
        /// </summary>
        private readonly IConciliacaoDeCartaoIdentificaLayout _conciliacaoDeCartaoIdentificaLayout;
        private readonly IServicoDeContratoDeCartaoDeCredito _servicoDeContratoDeCartaoDeCredito;
        private readonly ITodasAsOperadoras _todasAsOperadoras;
        private readonly ITodosConsolidadorDeCartao _todosConsolidadorDeCartao;
        /// <summary>
        /// The same filter object is reused for every page in ValidaCancelamentoDeAprovacao, which
        /// overwrites its ImportacaoLinhaIds before each query.
        /// </summary>
        private readonly IFiltraMovimentoDeCartaoPorImportacaoLinhaId _filtraMovimentoDeCartaoPorImportacaoLinhaId;
        private readonly IServicoDeInfraArquivo _servicoDeInfraArquivo;
        /// <summary>
        /// MontaLista must be called before OrigensDeImportacaoDeCartao is read.
        /// ImportacaoAutomatica keeps the entries whose key starts with the consolidator code
        /// followed by '-'.
        /// </summary>
        private readonly IFabricaDeOrigemDeImportacaoDeCartao _fabricaDeOrigemDeImportacaoDeCartao;
        private readonly ITodosOsContratosDeCartaoDeCredito _todosOsContratosDeCartaoDeCredito;
        /// <summary>
        /// These lists are filled inside PreencherLinhasDaImportacaoDeMovimentoDeCartao and read by
        /// the Obter* lookups. They stay null until the first fill, so the lookups can run only
        /// after it.
        /// </summary>
        private List<ProdutoDoContrato> _listaDeProdutosDoContrato;
        private List<BandeiraDaOperadora> _listaDeBandeiras;
        private List<TipoDeTransacaoDaOperadora> _listaDeTipoDeTransacao;
        private List<TipoDeAjusteDaOperadora> _listaDeTipoDeAjuste;
        private List<MotivoDeAjusteDaOperadora> _listaDeMotivoDeAjuste;
        private List<StatusDeCreditoDaOperadora> _listaStatusDeCreditoDaOperadora;
        private List<TipoDeCapturaDaOperadora> _listaDeTipoDeCaptura;
        /// <summary>
        /// Holds every operator of the current consolidator. ObterOperadora uses it to turn a
        /// transaction's operator code into "code - name".
        /// </summary>
        private List<OperadoraDeCartao> _listaDeOperadoras;

        private const int NumeroZero = 0;
        /// <summary>
        /// When true, new batches record "SERVIÇO" as their user instead of the connected user's
        /// name. ObterNovaImportacaoDeMovimentoDeCartao reads it each time it builds a batch.
        /// </summary>
        public bool ChamadoPeloServico { get; set; }
        /// <summary>
        /// Only stores the dependencies. No lookup list is loaded here, so the cached lists start
        /// empty of values.
        /// </summary>
        public ServicoDeImportacaoDeMovimentoDeCartao(IControleDeTransacao controleDeTransacao, IConciliacaoCartao conciliacaoCartao, IUsuarioConectado usuarioConectado,
            ITodosOsProdutosDoContrato todosOsProdutosDoContrato, ITodasAsBandeiras todasAsBandeiras, ITodosTiposDeTransacao todosTiposDeTransacao,
            ITodosTiposDeAjuste todosTiposDeAjuste, ITodosMotivosDeAjuste todosMotivosDeAjuste, ITodosTiposDeCaptura tiposDeCaptura, ITodosStatusDeCreditoDaOperadora todosStatusDeCreditoDaOperadora,
            ITodasImportacaoDeMovimentoDeCartao todasImportacaoDeMovimentoDeCartao, ITodasImportacaoDeMovimentoDeCartaoLinha todasImportacaoDeMovimentoDeCartaoLinha,
            ITodosMovimentoDeCartao todosMovimentoDeCartao,
            IConciliacaoDeCartaoIdentificaLayout conciliacaoDeCartaoIdentificaLayout, IServicoDeContratoDeCartaoDeCredito servicoDeContratoDeCartaoDeCredito, ITodasAsOperadoras todasAsOperadoras,
            ITodosConsolidadorDeCartao todosConsolidadorDeCartao, IFiltraMovimentoDeCartaoPorImportacaoLinhaId filtraMovimentoDeCartaoPorImportacaoLinhaId,
            IServicoDeInfraArquivo servicoDeInfraArquivo, IFabricaDeOrigemDeImportacaoDeCartao fabricaDeOrigemDeImportacaoDeCartao,
            ITodosOsContratosDeCartaoDeCredito todosOsContratosDeCartaoDeCredito)
        {
            _controleDeTransacao = controleDeTransacao;
            _conciliacaoCartao = conciliacaoCartao;
            _usuarioConectado = usuarioConectado;
            _todosOsProdutosDoContrato = todosOsProdutosDoContrato;
            _todasAsBandeiras = todasAsBandeiras;
            _todosTiposDeTransacao = todosTiposDeTransacao;
            _todosTiposDeAjuste = todosTiposDeAjuste;
            _todosMotivosDeAjuste = todosMotivosDeAjuste;
            _tiposDeCaptura = tiposDeCaptura;
            _todosStatusDeCreditoDaOperadora = todosStatusDeCreditoDaOperadora;
            _todasImportacaoDeMovimentoDeCartao = todasImportacaoDeMovimentoDeCartao;
            _todasImportacaoDeMovimentoDeCartaoLinha = todasImportacaoDeMovimentoDeCartaoLinha;
            _todosMovimentoDeCartao = todosMovimentoDeCartao;
            _conciliacaoDeCartaoIdentificaLayout = conciliacaoDeCartaoIdentificaLayout;
            _servicoDeContratoDeCartaoDeCredito = servicoDeContratoDeCartaoDeCredito;
            _todasAsOperadoras = todasAsOperadoras;
            _todosConsolidadorDeCartao = todosConsolidadorDeCartao;
            _filtraMovimentoDeCartaoPorImportacaoLinhaId = filtraMovimentoDeCartaoPorImportacaoLinhaId;
            _servicoDeInfraArquivo = servicoDeInfraArquivo;
            _fabricaDeOrigemDeImportacaoDeCartao = fabricaDeOrigemDeImportacaoDeCartao;
            _todosOsContratosDeCartaoDeCredito = todosOsContratosDeCartaoDeCredito;
        }

        /// <summary>
        /// With a file name, one file is read. With an empty name, the web-service origins are
        /// read. The method returns the code of the last batch inserted, or 0 when no batch was
        /// stored. tipoDeConciliacao is checked only against a file's layout. barraProgresso
        /// receives current step, total steps and a message. Every exception leaves as a new
        /// Exception that carries only the original message.
        /// </summary>
        public int Aberto(string fileName, TipoDeConciliacao tipoDeConciliacao = TipoDeConciliacao.Nenhuma, List<OrigemDeImportacaoDeCartao> origemDeImportacaoDeCartao = null,
            Action<int, int, string> barraProgresso = null)
        {
            // Overwritten by each batch insert. After the loop it holds the code of the last batch
            // stored, and it keeps 0 when the batch list is empty.
            int importacaoDeMovimentoCodigo = 0;
            try
            {
                // The value is replaced when a file gives a layout. With no file, its Codigo is
                // checked below and the consolidator is then loaded from the first origin.
                var consolidadorDeCartao = new ConsolidadorDeCartao();

                ILayoutDeConciliacaoDeCartao layoutDoArquivo = null;
                if ( !string.IsNullOrEmpty(fileName))
                {
                    // The check below reads layoutDoArquivo.TipoDeConciliacao. A null layout would
                    // therefore fail there, and the catch block would rewrap that failure.
                    layoutDoArquivo = _conciliacaoDeCartaoIdentificaLayout.IdentiLayoutDeConciliacaoDeCartao(fileName);
                    // A layout of type VendasPagamento is accepted by any process. Any other
                    // layout must match the requested type unless the request is Nenhuma, which
                    // accepts everything.
                    if (tipoDeConciliacao != TipoDeConciliacao.Nenhuma && layoutDoArquivo.TipoDeConciliacao != tipoDeConciliacao &&
                        layoutDoArquivo.TipoDeConciliacao != TipoDeConciliacao.VendasPagamento)
                    {
                        // These names are used only in the message. ObterNomeDoTipoDeLayout throws
                        // ArgumentOutOfRangeException for any value it does not list, and that
                        // exception would replace the message below.
                        var tipoDeLayoutNome = ObterNomeDoTipoDeLayout(layoutDoArquivo.TipoDeConciliacao);
                        var tipoDoProcessoNome = ObterNomeDoTipoDeLayout(tipoDeConciliacao);

                        // For example, a Pagamento file opened from a Venda process names
                        // Pagamento as the layout and Venda as the process, and tells the user to
                        // open the Pagamento screen.
                        throw new Exception("Arquivo com layout do Tipo [ " + tipoDeLayoutNome +
                                            " ] incompatível com o processo [ " + tipoDoProcessoNome +
                                            " ]!\nAbra a tela de conciliação de " + tipoDeLayoutNome +
                                            " para importar o arquivo!");
                    }

                    // The layout's operator code is used as the consolidator code. The same value
                    // later becomes the reader's Operadora and the new batch's ConsolidadorCodigo.
                    consolidadorDeCartao = _todosConsolidadorDeCartao.ObterPor(layoutDoArquivo.OperadoraCodigo);
                    // Rejects a file whose name was already imported for this consolidator. The
                    // check is by name only, not by content.
                    ValidaSeExisteImportacaoDeMovimentoDeCartaoParaArquivo(fileName, consolidadorDeCartao);
                }

                // With no file name, the consolidator comes from the first web-service origin's
                // layout. That origin list must then be non-empty.
                consolidadorDeCartao = string.IsNullOrEmpty(consolidadorDeCartao?.Codigo)
                    ? _todosConsolidadorDeCartao.ObterPor(origemDeImportacaoDeCartao?[0]?.LayoutDeConciliacao
                        .OperadoraCodigo)
                    : consolidadorDeCartao;


                // Item1 holds the batches to store. Item2 holds error messages, which are raised
                // only after those batches are saved.
                var dados = ObterNovoImportacaoDeMovimentoDeCartao(consolidadorDeCartao, layoutDoArquivo, fileName,
                    origemDeImportacaoDeCartao, barraProgresso);

                var listaDeImportacaoDeMovimentoDeCartao = dados.Item1;
                var listaDeErrosLinhas = dados.Item2;

                // The contract copy is given the keys that the reader now holds, so a token
                // refreshed while reading is written back. The write only happens when the raw key
                // differs from the stored one.
                var contratoConsolidador = _todosOsContratosDeCartaoDeCredito.ObterPorConsoliador(consolidadorDeCartao?.Codigo).FirstOrDefault();
                // The copy receives the reader's current keys, while the loaded contract keeps the
                // stored ones. AtualizarChavesContratoCasoNecessario compares the two to decide
                // whether to write.
                var contratoConsolidadorCopia = contratoConsolidador.Copy();
                contratoConsolidadorCopia.WsChaveAutorizacaoRawData = _conciliacaoCartao.WsChaveAutorizacaoRawData;
                contratoConsolidadorCopia.WsChaveAutorizacaoEncryptedData = _conciliacaoCartao.WsChaveAutorizacaoEncryptedData;
                AtualizarChavesContratoCasoNecessario(contratoConsolidadorCopia,contratoConsolidador);


                // Counts the batches written so far and is the progress position shown against the
                // number of batches.
                int linha = 0;

                foreach (var importacaoDeMovimentoDeCartao in listaDeImportacaoDeMovimentoDeCartao)
                {
                    linha++;
                    // Reports progress once per batch, not once per chunk of lines.
                    barraProgresso?.Invoke(linha, listaDeImportacaoDeMovimentoDeCartao.Count,"Aguarde...Gravando os dados do arquivo ["+ importacaoDeMovimentoDeCartao.NomeDoArquivo + "] no banco de dados...");

                    // Each batch commits in its own transaction. A later batch failing does not
                    // roll back the batches already stored.
                    using (IControleDeTransacao controleDeTransacao = _controleDeTransacao.Crie())
                    {

                        // The new batch id must be set on every line before the lines are
                        // inserted.
                        importacaoDeMovimentoCodigo = _todasImportacaoDeMovimentoDeCartao.Incluir(importacaoDeMovimentoDeCartao);

                        // ImportacaoId is 0 on every line when the formatters build it. It must
                        // take the inserted batch's code before the chunks below are written.
                        importacaoDeMovimentoDeCartao.Linhas.ForEach(linhaImportada => linhaImportada.ImportacaoId = importacaoDeMovimentoCodigo);

                        // Lines are inserted in chunks of 1000. Skip advances by the real chunk
                        // size, so the loop ends on a short last chunk.
                        int skip = 0;
                        int take = 1000;
                        // For example, 2500 lines are written as 1000, 1000 and 500. Skip moves to
                        // 1000, then 2000, then 2500, and the loop stops. An empty line list
                        // writes no chunk, although the batch row is still inserted.
                        while (skip < importacaoDeMovimentoDeCartao.Linhas.Count())
                        {
                            var listaDeNovasLinhasImportadas = importacaoDeMovimentoDeCartao.Linhas
                                .Skip(skip)
                                .Take(take).ToList();

                            skip += listaDeNovasLinhasImportadas.Count;
                            _todasImportacaoDeMovimentoDeCartaoLinha.Incluir(listaDeNovasLinhasImportadas);
                        }

                        // Complete is reached only after the batch row and every chunk were
                        // inserted. An exception before it leaves the using block without
                        // completing.
                        controleDeTransacao.Complete();
                    }
                }

                // Row errors are raised only after every good batch is saved. The caller gets an
                // exception even though part of the data was stored. The message is cut to 5000
                // characters.
                if (listaDeErrosLinhas.Any())
                {
                    // Each error message goes on its own line. A file's errors and a web-service
                    // run's errors are joined the same way.
                    var mensagemDeErros = string.Join("\n", listaDeErrosLinhas.Select(x => x));
                    throw new Exception(mensagemDeErros.MaxLength(5000));
                }

                // With web-service origins, the batches of several days may be stored, but only
                // the last one's code is returned.
                return importacaoDeMovimentoCodigo;
            }
            catch (Exception e)
            {
                // Every error is rewrapped. With web-service origins the message shows the first
                // origin's URL and date range, not those of the origin that failed.
                var detalhesMensagem = origemDeImportacaoDeCartao == null ? "Não foi possivel importar o arquivo : " + Path.GetFileName(fileName) + "\nDetalhes: " + e.Message : "Não foi possivel importar os dados do WebService [" + origemDeImportacaoDeCartao[0]?.WsUrl + "] " + string.Format("Para o periodo de {0:d} até {1:d}", origemDeImportacaoDeCartao[0]?.DataDeOperacaoInicial, origemDeImportacaoDeCartao[0]?.DataDeOperacaoFinal) + "\nDetalhes: " + e.Message;
                // The new exception carries only the text. The original type and stack are not
                // kept, so callers such as ImportacaoAutomatica see only the message.
                throw new Exception(detalhesMensagem);
            }
        }



        /// <summary>
        /// Maps each reconciliation type to the display name used in the incompatibility message.
        /// Any other value throws.
        /// </summary>
        private static string ObterNomeDoTipoDeLayout(TipoDeConciliacao layoutDoArquivo)
        {
            switch (layoutDoArquivo)
            {
                case TipoDeConciliacao.Venda:
                    return "Venda";
                case TipoDeConciliacao.Pagamento:
                    return "Pagamento";
                case TipoDeConciliacao.VendasPagamento:
                    return "Venda e Pagamento";
                case TipoDeConciliacao.Nenhuma:
                    return "Nenhuma";
                default:
                    throw new ArgumentOutOfRangeException("layoutDoArquivo", layoutDoArquivo, null);
            }
        }

        /// <summary>
        /// With a null origin list, one file is read into one batch. Otherwise each group of
        /// origins sharing an authorization key is read day by day, and only days that return
        /// transactions produce batches. The reader's state must be set before each
        /// LeiaRetornoConciliacao call, and ObterNovaImportacaoDeMovimentoDeCartao must run after
        /// it.
        /// </summary>
        private Tuple<List<ImportacaoDeMovimentoDeCartao>, List<string>> ObterNovoImportacaoDeMovimentoDeCartao(ConsolidadorDeCartao consolidadorDeCartao,
            ILayoutDeConciliacaoDeCartao layoutDoArquivo, string fileName, List<OrigemDeImportacaoDeCartao> listaDeOrigemDeImportacaoDeCartao = null,
            Action<int, int, string> barraProgresso = null)
        {
            // Batches are collected in memory here. Nothing is written to storage until Aberto's
            // loop.
            var listaDeImportacaoDeMovimentoDeCartao = new List<ImportacaoDeMovimentoDeCartao>();
            var listaDeErros = new List<string>();
            // Raw messages from PreencherLinhasDaImportacaoDeMovimentoDeCartao go here, one per
            // failed Filial/PV. The web-service branch copies them into listaDeErros with contract
            // and date added.
            var listaDeErrosLinhas = new List<string>();

            // This branch reads layoutDoArquivo and consolidadorDeCartao without null checks, so
            // both must be set. Aberto sets both only when a file name was given.
            if (listaDeOrigemDeImportacaoDeCartao == null)
            {
                // _conciliacaoCartao is shared, stateful reader input. Every property must be
                // reset before each read, or values from the previous read carry over.
                _conciliacaoCartao.TransacaoDeCartao.Clear();
                // This becomes the new batch's ConsolidadorCodigo. It is also the consolidator
                // code that the lookup lists are loaded with.
                _conciliacaoCartao.Operadora = layoutDoArquivo.OperadoraCodigo;
                _conciliacaoCartao.LayoutDeConciliacaoDeCartao = layoutDoArquivo.CodigoDoLayout;
                // An enum cast keeps the numeric value. The consolidator's enum and the reader's
                // generic enum must therefore use the same numbers for the same meanings.
                _conciliacaoCartao.TipoDeComunicacao = (TipoDeComunicacaoGenerico)consolidadorDeCartao.TipoDeComunicacaoEnum;
                _conciliacaoCartao.TipoDeAutenticacao = (TipoDeAutenticacaoGenerico)consolidadorDeCartao.TipoDeAutenticacaoEnum;
                // A null file name is passed to the reader as an empty string.
                _conciliacaoCartao.PathArquivo = fileName ?? "";
                _conciliacaoCartao.NaoImportarDetalheDeVenda = consolidadorDeCartao.NaoImportarDetalheDeVenda;
                _conciliacaoCartao.AgruparParcelaLiquidada = consolidadorDeCartao.AgruparParcelaLiquidada;

                barraProgresso?.Invoke(0,1,"Aguarde...Lendo os dados do arquivo ["+ fileName  + "].....");
                // Fills TransacaoDeCartao and the reader's header values. Any failure here leaves
                // the method and reaches Aberto's catch.
                _conciliacaoCartao.LeiaRetornoConciliacao();

                // Must come after the read, because it copies the reader's header values into the
                // batch, including the file name, date, processing type and reconciliation type.
                var importacaoDeMovimentoDeCartao = ObterNovaImportacaoDeMovimentoDeCartao();

                barraProgresso?.Invoke(0, 1, "Formatando as linhas do arquivo ["+ fileName + "].....");
                PreencherLinhasDaImportacaoDeMovimentoDeCartao(consolidadorDeCartao, importacaoDeMovimentoDeCartao,
                    _conciliacaoCartao.TransacaoDeCartao, listaDeErrosLinhas);

                // The file batch is added even when it has no lines. The web-service branch drops
                // batches that have no lines.
                listaDeImportacaoDeMovimentoDeCartao.Add(importacaoDeMovimentoDeCartao);
            }
            else
            {
                // Counts the days that returned transactions and passed the name check. The final
                // message below depends on whether it stayed at zero.
                var count = 0;
                // Shared by every origin group, so the pause below follows the total number of
                // days processed, not the number per group.
                int numeroIteracoes = 0;
                int numeroIteracoesSleep = 20;
                int sleepTime = 15000; //ms
                // Goes up by one for each origin group. It is the progress position shown against
                // the number of groups.
                int numeroRetentativasPorContratoEData = 0;

                // Origins are grouped by authorization key, and only the first origin of each
                // group is read. Other origins sharing a key are not used.
                var listaDeOrigemDeImportacaoDeCartaoGroupBy = listaDeOrigemDeImportacaoDeCartao.GroupBy(x => x.WsChaveDeAutorizacao).ToList();
                // One pass per distinct authorization key, in the order in which the keys first
                // appear in the list.
                foreach (var listaDeOrigem in listaDeOrigemDeImportacaoDeCartaoGroupBy)
                {
                    var origemDeImportacaoDeCartao = listaDeOrigem.FirstOrDefault();
                    // Days run from the start date to the final date inclusive. For example, the
                    // 1st to the 3rd gives three passes, and a start date after the final date
                    // gives none.
                    var dataDaOperadao = origemDeImportacaoDeCartao.DataDeOperacaoInicial;
                    numeroRetentativasPorContratoEData++;
                    while (dataDaOperadao <= origemDeImportacaoDeCartao.DataDeOperacaoFinal)
                    {
                        try
                        {
                            // The counter also counts days skipped by the template check or failed
                            // earlier. A skipped day can therefore take the 15 s wait before its
                            // check.
                            numeroIteracoes++;
                            // Every 20th web-service request waits 15 s before it is sent, to
                            // limit the request rate across all origins.
                            if (numeroIteracoes >= numeroIteracoesSleep)
                            {
                                Thread.Sleep(sleepTime);
                                numeroIteracoes = 0;
                            }

                            // When the layout has a file-name template, the expected name is
                            // checked before the request, so days already imported are skipped
                            // without calling the service.
                            if (!string.IsNullOrEmpty(origemDeImportacaoDeCartao.LayoutDeConciliacao
                                ?.TemplateNomeArquivo))
                            {
                                try
                                {
                                    // Uses the origin's layout template with the current day and
                                    // contract. See ObterTemPlateNomeArquivo for the replacement
                                    // rules.
                                    var templateNomeArquivo = ObterTemPlateNomeArquivo(origemDeImportacaoDeCartao.LayoutDeConciliacao?.TemplateNomeArquivo, dataDaOperadao, origemDeImportacaoDeCartao.ContratoAdquirente);
                                    // An already imported name throws here, and the catch records
                                    // that message as an error for the day. Such days therefore
                                    // also appear in the exception that Aberto raises after
                                    // saving.
                                    ValidaSeExisteImportacaoDeMovimentoDeCartaoParaArquivo(templateNomeArquivo, consolidadorDeCartao);
                                }
                                catch (Exception e)
                                {
                                    // A failure on one day is recorded, and the loop moves to the
                                    // next day. Every branch here must advance the date, or the
                                    // loop never ends.
                                    listaDeErros.Add(string.Format("Erro [{0}] no processamento do Contrato [{1}] Data [{2:dd/MM/yyyy}]", e.Message,  origemDeImportacaoDeCartao.ContratoAdquirente, dataDaOperadao));
                                    // The date is advanced before continue, because the loop's
                                    // normal advance at the bottom is skipped.
                                    dataDaOperadao = dataDaOperadao.AddDays(1d);
                                    continue;
                                }

                            }

                            // TipoDeComunicacao comes from the origin in this branch but from the
                            // consolidator in the file branch. TipoDeAutenticacao comes from the
                            // consolidator in both.
                            _conciliacaoCartao.TransacaoDeCartao.Clear(); 
                            _conciliacaoCartao.Operadora = origemDeImportacaoDeCartao.LayoutDeConciliacao.OperadoraCodigo;
                            _conciliacaoCartao.LayoutDeConciliacaoDeCartao = origemDeImportacaoDeCartao.LayoutDeConciliacao.CodigoDoLayout;
                            _conciliacaoCartao.TipoDeComunicacao = (TipoDeComunicacaoGenerico)origemDeImportacaoDeCartao.TipoDeComunicacao;
                            // Every assignment below is repeated for each day, because the reader
                            // keeps the previous day's values until they are replaced.
                            _conciliacaoCartao.TipoDeAutenticacao = (TipoDeAutenticacaoGenerico)consolidadorDeCartao.TipoDeAutenticacaoEnum;
                            _conciliacaoCartao.PathArquivo = string.Empty;
                            // Only this branch sets DataDeOperacao. The file branch leaves the
                            // reader's previous value in place.
                            _conciliacaoCartao.DataDeOperacao = dataDaOperadao;
                            _conciliacaoCartao.WsUrl = origemDeImportacaoDeCartao.WsUrl;
                            _conciliacaoCartao.WsChaveDeAutorizacao = origemDeImportacaoDeCartao.WsChaveDeAutorizacao;
                            _conciliacaoCartao.WsUsuario = origemDeImportacaoDeCartao.WsUsuario;
                            _conciliacaoCartao.WsSenha = origemDeImportacaoDeCartao.WsSenha;
                            _conciliacaoCartao.WsAdquirenteId = origemDeImportacaoDeCartao.AdquirenteId;
                            // The keys come from the origin on every day. After reading, Aberto
                            // copies whatever keys the reader then holds to the consolidator's
                            // contract.
                            _conciliacaoCartao.WsChaveAutorizacaoRawData = origemDeImportacaoDeCartao.WsChaveAutorizacaoRawData;
                            _conciliacaoCartao.WsChaveAutorizacaoEncryptedData = origemDeImportacaoDeCartao.WsChaveAutorizacaoEncryptedData;
                            _conciliacaoCartao.CodigoLoja = origemDeImportacaoDeCartao.CodigoLoja;
                            _conciliacaoCartao.ContratoAdquirente = origemDeImportacaoDeCartao.ContratoAdquirente;
                            _conciliacaoCartao.NaoImportarDetalheDeVenda = consolidadorDeCartao.NaoImportarDetalheDeVenda;
                            _conciliacaoCartao.AgruparParcelaLiquidada = consolidadorDeCartao.AgruparParcelaLiquidada;

                            // Progress shows the group position, not the day, so several days of
                            // one group show the same step.
                            barraProgresso?.Invoke(numeroRetentativasPorContratoEData, listaDeOrigemDeImportacaoDeCartaoGroupBy.Count, string.Format("Aguarde...Fazendo a requisição no WebService para o Contrato [{0}] na data [{1:dd/MM/yyyy}]...", origemDeImportacaoDeCartao.ContratoAdquirente, dataDaOperadao));
                            // A failure in the request or in parsing is caught below and recorded
                            // for this contract and day. The loop then moves on to the next day.
                            _conciliacaoCartao.LeiaRetornoConciliacao();

                            // A day with no transactions counts neither as imported nor as an
                            // error.
                            if (_conciliacaoCartao.TransacaoDeCartao.Count <= 0)
                            {
                                dataDaOperadao = dataDaOperadao.AddDays(1d);
                                continue;
                            }

                            // The name returned by the service is checked again, because it can
                            // differ from the template.
                            ValidaSeExisteImportacaoDeMovimentoDeCartaoParaArquivo(_conciliacaoCartao.NomeDoArquivo, consolidadorDeCartao);

                            // Built after the service's file name has passed the duplicate check,
                            // so it records that name.
                            var importacaoDeMovimentoDeCartao = ObterNovaImportacaoDeMovimentoDeCartao();

                            barraProgresso?.Invoke(numeroRetentativasPorContratoEData, listaDeOrigemDeImportacaoDeCartaoGroupBy.Count, "Formatando as linhas do arquivo [" + _conciliacaoCartao.NomeDoArquivo + "].....");
                            // An unknown operator throws out of this call. The catch below then
                            // records the error, and the partly filled batch is never added.
                            PreencherLinhasDaImportacaoDeMovimentoDeCartao(consolidadorDeCartao, importacaoDeMovimentoDeCartao, _conciliacaoCartao.TransacaoDeCartao, listaDeErrosLinhas);
                            // listaDeErrosLinhas is never cleared between days. Errors from
                            // earlier days are therefore added again with each later day's date.
                            if (listaDeErrosLinhas.Any())
                            {
                                listaDeErrosLinhas.ForEach(x =>
                                {
                                    listaDeErros.Add(string.Format("Erro [{0}] no processamento do Contrato [{1}] Data [{2:dd/MM/yyyy}]",
                                        x, origemDeImportacaoDeCartao.ContratoAdquirente, dataDaOperadao));
                                });

                            }
                            // Batches with no lines are dropped, but count still includes them.
                            if (importacaoDeMovimentoDeCartao.Linhas.Any())
                                listaDeImportacaoDeMovimentoDeCartao.Add(importacaoDeMovimentoDeCartao);

                            // Reached also when the batch had no lines and was dropped. Count can
                            // therefore be above zero while no batch is returned.
                            count++;
                            dataDaOperadao = dataDaOperadao.AddDays(1d);
                        }
                        catch (Exception e)
                        {
                            // Advancing the date in the catch keeps the while loop moving after
                            // any failure in the day's processing.
                            listaDeErros.Add(string.Format("Erro [{0}] no processamento do Contrato [{1}] Data [{2:dd/MM/yyyy}]", e.Message, origemDeImportacaoDeCartao.ContratoAdquirente,  dataDaOperadao));
                            dataDaOperadao = dataDaOperadao.AddDays(1d);
                        }

                    }

                }

                // Only when no day returned data is an error added, naming the first origin's
                // period.
                if (count != 0) return new Tuple<List<ImportacaoDeMovimentoDeCartao>, List<string>>(listaDeImportacaoDeMovimentoDeCartao, listaDeErros);

                // With count at zero, no batch was added, so Aberto stores nothing and throws with
                // this message among the other errors.
                var domingo = listaDeOrigemDeImportacaoDeCartao.FirstOrDefault();
                listaDeErros.Add(string.Format("Nenhum arquivo importado para o WebService no período [{0:d} - {1:d}] / Parametros {2}!", 
                    domingo?.DataDeOperacaoInicial,
                    domingo?.DataDeOperacaoFinal, domingo?.Descricao));
            }


            // The file branch and a web-service run with at least one counted day both return
            // here.
            return new Tuple<List<ImportacaoDeMovimentoDeCartao>, List<string>>(listaDeImportacaoDeMovimentoDeCartao, listaDeErros);
        }

        /// <summary>
        /// Replace is case-sensitive and replaces every occurrence. A null contratoAdquirente
        /// removes the {ContratoAdquirente} placeholder, because String.Replace treats a null
        /// replacement as empty.
        /// </summary>
        private string ObterTemPlateNomeArquivo(string templateNomeArquivo, DateTime dataDaOperadao,
            string contratoAdquirente)
        {
            // Fills {ContratoAdquirente} and {DataOperacao}, for example template
            // "X_{DataOperacao}" on 5 Mar 2024 gives "X_20240305".
            var templateNomeArquivoResultante = templateNomeArquivo.Replace("{ContratoAdquirente}", contratoAdquirente);
            templateNomeArquivoResultante = templateNomeArquivoResultante.Replace("{DataOperacao}", dataDaOperadao.ToString("yyyyMMdd"));
            return templateNomeArquivoResultante;
        }

        /// <summary>
        /// Copies the reader's header values into a new Aberto batch, so the reader must already
        /// hold the current read. TipoDeConciliacao is stored twice: as the enum and as its int
        /// value.
        /// </summary>
        private ImportacaoDeMovimentoDeCartao ObterNovaImportacaoDeMovimentoDeCartao()
        {
            return new ImportacaoDeMovimentoDeCartao
            {
                ConsolidadorCodigo = _conciliacaoCartao.Operadora,
                TipoDeProcessamentoEnum = _conciliacaoCartao.TipoDeProcessamentoEnum,
                LayoutDoArquivo = _conciliacaoCartao.LayoutDeConciliacaoDeCartao,
                DataDoArquivo = _conciliacaoCartao.DataEHoraDoArquivo,
                NomeDoArquivo = _conciliacaoCartao.NomeDoArquivo,
                DataDeCriacao = DateTime.Now,
                TipoDeConciliacaoEnum = _conciliacaoCartao.TipoDeConciliacao,
                UsuarioDoProcesso = ChamadoPeloServico ? "SERVIÇO" : _usuarioConectado.UserName,
                StatusEnum = StatusDoMovimentoDeCartaoEnum.Aberto,
                TipoDeConciliacao = Convert.ToInt32(_conciliacaoCartao.TipoDeConciliacao)
            };
        }

        /// <summary>
        /// Builds lines for every transaction, grouped by operator and then by Filial/PV. The
        /// lookup lists in the fields are reloaded per operator, and the products per contract, so
        /// the Obter* helpers only give correct results inside this loop.
        /// </summary>
        private void PreencherLinhasDaImportacaoDeMovimentoDeCartao(ConsolidadorDeCartao consolidadorDeCartao, ImportacaoDeMovimentoDeCartao importacaoDeMovimento, IEnumerable<TransacaoDeCartao> transacaoDeVenda, List<string> listaDeErrosLinhas)
        {
            // The list is rebuilt on each call and is used below as the filter that decides which
            // transactions reach the switch.
            var listaDeTiposDeVenda = ObterListaDeTiposDeVenda();

            // The array fixes one snapshot for the operator and Filial/PV groupings. The
            // per-Filial/PV query later reads transacaoDeVenda again.
            var transacaoDeVendaArray = transacaoDeVenda.ToArray();

            // All contracts are loaded once per call and reloaded only after missing contracts are
            // created.
            var contratosDeCartao = _servicoDeContratoDeCartaoDeCredito.ObterTodos();
            // Operators are processed one at a time, and each group reloads the cached lookup
            // lists before its lines are built.
            foreach (var operadora in transacaoDeVendaArray.GroupBy(x => new { x.Operadora }))
            {
                // The operator is looked up by consolidator code and by the transaction's operator
                // code.
                var operadoraAtual = _todasAsOperadoras.ObterPor(consolidadorDeCartao.Codigo, operadora.Key.Operadora);
                // An unknown operator aborts the whole read, not just one row.
                if (operadoraAtual == null) throw new Exception("Operadora de Código [ " + operadora.Key.Operadora + " ] não encontrada para o consolidados [" + consolidadorDeCartao.Codigo + " - " + consolidadorDeCartao.Nome + "]!");

                // The list depends only on the consolidator, so every operator group loads the
                // same list again.
                _listaDeOperadoras = _todasAsOperadoras.ObterTodasPor(consolidadorDeCartao.Codigo);

                // For consolidators with their own layout and Tipo 1, brands are looked up by the
                // operator's consolidator code, not by its own code.
                _listaDeBandeiras = consolidadorDeCartao.EhLayoutProprio && consolidadorDeCartao.Tipo==1
                    ? _todasAsBandeiras.ObterPorOperadora(importacaoDeMovimento.ConsolidadorCodigo, operadoraAtual.ConsolidadorCodigo)
                    : _todasAsBandeiras.ObterPorOperadora(importacaoDeMovimento.ConsolidadorCodigo, operadoraAtual.Codigo);

                // These lists are keyed by the batch's consolidator code and the current operator.
                // Lines of another operator must not be built until the next group reloads them.
                _listaDeTipoDeTransacao = _todosTiposDeTransacao.ObterPorOperadora(importacaoDeMovimento.ConsolidadorCodigo, operadoraAtual.Codigo);
                _listaDeTipoDeAjuste = _todosTiposDeAjuste.ObterPorOperadora(importacaoDeMovimento.ConsolidadorCodigo, operadoraAtual.Codigo);
                _listaDeMotivoDeAjuste = _todosMotivosDeAjuste.ObterPorOperadora(importacaoDeMovimento.ConsolidadorCodigo, operadoraAtual.Codigo);
                _listaStatusDeCreditoDaOperadora =
                    _todosStatusDeCreditoDaOperadora.ObterPorOperadora(importacaoDeMovimento.ConsolidadorCodigo,
                        operadoraAtual.Codigo);
                _listaDeTipoDeCaptura = _tiposDeCaptura.ObterPorOperadora(importacaoDeMovimento.ConsolidadorCodigo,
                    operadoraAtual.Codigo);


                // These are the distinct Filial/PV numbers of this operator. A contract's
                // NumeroDoContrato must equal one of them for its lines to be built.
                var filiaisPv = transacaoDeVendaArray.Where(x => x.Operadora == operadora.Key.Operadora)
                    .GroupBy(c => c.NumeroFilial).Select(f => f.Key).ToList();

                var contratosNaoEncontrados = new List<string>();

                // Lists every Filial/PV that has no contract for this consolidator and operator.
                filiaisPv.ForEach(contratoNumero =>
                {
                    // A contract matches on consolidator, operator and a contract number equal to
                    // the Filial/PV. The first match is used.
                    var contratoSelecionado = contratosDeCartao.FirstOrDefault(ct =>
                        ct.ConsolidadorCodigo == consolidadorDeCartao.Codigo &&
                        ct.OperadoraCodigo == operadora.Key.Operadora && ct.NumeroDoContrato == contratoNumero);
                    if (contratoSelecionado == null) contratosNaoEncontrados.Add(contratoNumero);
                });

                if (contratosNaoEncontrados.Any())
                {
                    var contratoNaoEncontradoStr = string.Join(",", contratosNaoEncontrados.Select(c => c));
                    // The first contract of the same consolidator and operator serves as the
                    // template for every missing Filial/PV.
                    var contratoAtual = contratosDeCartao.FirstOrDefault(x =>
                        x.ConsolidadorCodigo == importacaoDeMovimento.ConsolidadorCodigo &&
                        x.OperadoraCodigo == operadoraAtual.Codigo);

                    // A missing contract is created as a copy of an existing contract of the same
                    // operator, with its lines, changing only the number and description. When the
                    // operator has no contract, nothing is created and those rows fail below.
                    if (contratoAtual != null)
                    {
                        // The template is reloaded with its lines so that each copy carries them
                        // when it is inserted.
                        contratoAtual = _servicoDeContratoDeCartaoDeCredito.ObterPorComLinhas(contratoAtual.Codigo);

                        contratosNaoEncontrados.ForEach(contratoStr =>
                        {
                            // A fresh copy is made for each missing number, so the inserted
                            // contracts do not share one object.
                            var contrato = contratoAtual.Copy();
                            contrato.NumeroDoContrato = contratoStr;
                            contrato.Descricao = operadoraAtual.Nome + "-" + contratoStr;
                            // Inserted directly through the contract service, outside any
                            // transaction opened in this file.
                            _servicoDeContratoDeCartaoDeCredito.Incluir(contrato);
                        });

                        // The contract list is reloaded so the new contracts are found below.
                        contratosDeCartao = _servicoDeContratoDeCartaoDeCredito.ObterTodos();
                    }
                }


                // Regrouped by Filial/PV. Each group gets its own try, so one missing contract
                // does not stop the other Filial/PVs.
                var filiaisPvGrupBy = transacaoDeVendaArray
                    .Where(x => x.Operadora == operadora.Key.Operadora).GroupBy(c => new { c.NumeroFilial });

                foreach (var filialPv in filiaisPvGrupBy)
                {
                    // A failure for one Filial/PV is recorded, and the other Filial/PVs continue.
                    try
                    {
                        // Uses the reloaded list, so a contract created above is found here.
                        var contratoSelecionado = contratosDeCartao.FirstOrDefault(x =>
                            x.ConsolidadorCodigo == importacaoDeMovimento.ConsolidadorCodigo &&
                            x.OperadoraCodigo == operadoraAtual.Codigo &&
                            x.NumeroDoContrato == filialPv.Key.NumeroFilial);

                        if (contratoSelecionado == null)
                            throw new Exception("Não encontrado contrato configurado para a operadora [" + operadoraAtual.Codigo + " - " + operadoraAtual.Nome + "] e Filial / PV  da adquirente [" + filialPv.Key.NumeroFilial + "]");

                        // Products are loaded per contract. ObterProduto then uses this contract's
                        // products until the next Filial/PV replaces the list.
                        _listaDeProdutosDoContrato = _todosOsProdutosDoContrato.ObterTodosPorContrato(new List<int>
                        {
                            contratoSelecionado.Codigo
                        });

                        // Transaction kinds missing from ObterListaDeTiposDeVenda never reach the
                        // switch. Kinds that pass the filter but have no case, such as
                        // AjusteDebitoV, are dropped without any error.
                        var listaDeTransacoes = transacaoDeVenda
                            .Where(x =>
                                listaDeTiposDeVenda.Contains(x.TipoDeOperacao) &&
                                x.Operadora == operadoraAtual.Codigo && x.NumeroFilial == filialPv.Key.NumeroFilial);

                        // An exception from a formatter ends the remaining transactions of this
                        // Filial/PV. Lines already added to the batch stay in it, and the message
                        // is recorded once.
                        foreach (var transacao in listaDeTransacoes)
                        {
                            // Each case picks the formatter, and some cases also pick the movement
                            // kind passed to it.
                            switch (transacao.TipoDeOperacao)
                            {
                                case TipoDeOperacao.VendaDebito:
                                case TipoDeOperacao.NegociacaoCredito:
                                case TipoDeOperacao.VendaCreditoAVista:
                                case TipoDeOperacao.VendaEmPagamentoCartaoCredito:
                                case TipoDeOperacao.VendaCreditoInternacional:
                                case TipoDeOperacao.ParcelamentoLojista:
                                    // All six sale kinds share one formatter. Inside it,
                                    // VendaDebito and NegociacaoCredito keep their own movement
                                    // kinds, and the rest become VendaCredito.
                                    FormataTransacaoVenda(importacaoDeMovimento, transacao, contratoSelecionado);
                                    break;
                                case TipoDeOperacao.CancelamentoCredito:
                                case TipoDeOperacao.CancelamentoDebito:
                                case TipoDeOperacao.CancelamentoEmPagamentoParceladoCredito:
                                case TipoDeOperacao.CancelamentoInternacional:
                                    // All four cancellation kinds share one formatter. Only
                                    // CancelamentoEmPagamentoParceladoCredito gets the
                                    // instalment-payment cancellation kind.
                                    FormataTransacaoDeCancelamento(importacaoDeMovimento, transacao, contratoSelecionado);
                                    break;
                                case TipoDeOperacao.AjusteCreditoV:
                                    // With no NaturezaDoMovimento on the transaction, an
                                    // AjusteCredito line defaults to the credit nature.
                                    FormataTransacaoDeAjuste(importacaoDeMovimento, transacao, TipoDeMovimentoCartaoEnum.AjusteCredito, contratoSelecionado);
                                    break;
                                case TipoDeOperacao.ChargebackVisa:
                                case TipoDeOperacao.Retrocessao:
                                    // ChargebackVisa goes to the adjustment formatter as a debit
                                    // adjustment, not to FormataTransacaoDeChargeBack.
                                    FormataTransacaoDeAjuste(importacaoDeMovimento, transacao, TipoDeMovimentoCartaoEnum.AjusteDebito, contratoSelecionado);
                                    break;
                                case TipoDeOperacao.TaxaDeAluguelDeEquipamento:
                                case TipoDeOperacao.TaxaEquipamento:
                                    // Both equipment kinds go to one formatter, which fixes the
                                    // nature from the operation kind.
                                    FormataTrasacaoDeAjustePorAluguelEquipamento(importacaoDeMovimento, transacao, contratoSelecionado);
                                    break;
                                case TipoDeOperacao.LiquidacaoDeVendaDebito:
                                case TipoDeOperacao.LiquidacaoDeNegociacaoCredito:
                                case TipoDeOperacao.LiquidacaoDeVendaCredito:
                                case TipoDeOperacao.LiquidacaoDeVendaCreditoInternacional:
                                    // Settlements of international credit sales share
                                    // LiquidacaoCredito with domestic credit settlements.
                                    FormataTransacaoLiquidacao(importacaoDeMovimento, transacao, contratoSelecionado);
                                    break;
                                case TipoDeOperacao.Antecipacao:
                                    // Antecipacao is the only path that writes TaxaDeAntecipacao
                                    // onto a line.
                                    FormataTransacaoDeAntecipacao(importacaoDeMovimento, transacao, contratoSelecionado);
                                    break;
                                case TipoDeOperacao.RetornoTipoR:
                                case TipoDeOperacao.PlanoDeRecuperacaoDePrecoSindico:
                                    // RetornoTipoR is the case that produces the ChargeBackVisa
                                    // movement kind, through the formatter below.
                                    FormataTransacaoDeChargeBack(importacaoDeMovimento, transacao, contratoSelecionado);
                                    break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only the message is kept. Aberto raises the collected messages after the
                        // batches are saved.
                        listaDeErrosLinhas.Add(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Builds one line per transaction, whatever its instalments. Cancellation and adjustment
        /// reason codes are resolved through ObterMotivoDoCancelamento.
        /// </summary>
        private void FormataTransacaoDeChargeBack(ImportacaoDeMovimentoDeCartao importacaoDeMovimentoDeCartao, TransacaoDeCartao transacao, ContratoDeCartaoDeCredito contratoDeCartao)
        {
            // RetornoTipoR maps to ChargeBackVisa, and PlanoDeRecuperacaoDePrecoSindico maps to
            // PlanoDeRecuperacaoDePreco.
            var tipoDeMovimento = transacao.TipoDeOperacao == TipoDeOperacao.RetornoTipoR
                ? TipoDeMovimentoCartaoEnum.ChargeBackVisa
                : TipoDeMovimentoCartaoEnum.PlanoDeRecuperacaoDePreco;

            // ValorDaParcela is the cancelled amount. ValorCancelado falls back to the net value
            // when that amount is zero. For example, a cancellation of 0 with a net of 95 gives
            // ValorDaParcela 0 and ValorCancelado 95.
            var importacaoLinha = new ImportacaoDeMovimentoDeCartaoLinha
            {
                Id = 1,
                ImportacaoId = 0,
                StatusEnum = StatusDoMovimentoDeCartaoEnum.Aberto,
                Operadora = ObterOperadora(transacao),
                ContratoCodigo = contratoDeCartao.Codigo,
                FilialId = contratoDeCartao.FilialId,
                TipoDeMovimentoEnum = tipoDeMovimento,
                OrigemEnum = transacao.TipoDeConciliacao,
                NumeroDoPvFilial = transacao.NumeroFilial,
                NumeroDoResumo = transacao.NumeroRvRo,
                DataDoResumo = transacao.DataRvRo.Equals(DateTime.MinValue) ? transacao.DataProcessamento : transacao.DataRvRo,
                DataDoProcessamento = transacao.DataProcessamento,
                DataDaTransacao = transacao.DataTransacaoCv.Equals(DateTime.MinValue) ? transacao.DataProcessamento : transacao.DataTransacaoCv,
                NumeroDoComprovante = !string.IsNullOrEmpty(transacao.NumeroCv) ? transacao.NumeroCv : transacao.NumeroAutorizacao,
                NumeroDaAutorizacao = transacao.NumeroAutorizacao,
                NumeroDoCartao = transacao.NumeroDoCartao,
                NumeroDeParcelas = transacao.NumeroDeParcelas,
                NumeroDaParcela = ObterNumeroDaParcela(transacao),
                ValorDaParcela = transacao.ValorCancelamento,
                Natureza = !string.IsNullOrEmpty(transacao.NaturezaDoMovimento)
                    ? transacao.NaturezaDoMovimento
                    : TipoDeNaturezaDeMovimento.NATUREZA_DEBITO,
                NumeroDoPedido = transacao.NumeroPedido,
                NumeroTid = transacao.Tid,
                ValorDaVenda = transacao.ValorVenda,
                TaxaDeAdministracao = transacao.ValorTaxaDeDesconto,
                PercentualTaxaAdministracao = transacao.PercentualTaxaDeDesconto,
                ValorLiquidoVenda = transacao.ValorLiquido,
                ValorDoAjuste = decimal.Zero,
                ValorCancelado = transacao.ValorCancelamento != decimal.Zero ? transacao.ValorCancelamento : transacao.ValorLiquido,
                NumeroDoProcesso = transacao.NumeroDoProcesso,
                NumeroDaCarta = transacao.NumeroCarta,
                DataDaCarta = transacao.DataCarta,
                TipoDeCaptura = ObterTipoDeCaptura(transacao),
                StatusDoCredito = ObterStatusDeCredito(transacao),
                TipoDeTransacao = ObterTipoDeTransacao(transacao),
                MotivoAjuste = ObterMotivoDoCancelamento(transacao),
                TipoDeAjuste = ObterTipoDeAjuste(transacao),
                Bandeira = ObterBandeira(transacao),
                Produto = ObterProduto(transacao),
                AgrupadorNaBaixa = transacao.IdentificadoNaBaixaPor,
                NumeroSerieTerminal = transacao.NumeroDoTerminalCv,
                TransacaoId = transacao.TransacaoId,
                Projeto = transacao.Projeto
            };

            // MinValue dates are left unset on the line.
            if (!transacao.DataVencimento.Equals(DateTime.MinValue))
                importacaoLinha.DataDeVencimento = transacao.DataVencimento;

            // A MinValue debit or credit date is left unset, as with the due date above.
            if (!transacao.DataDebitoCredito.Equals(DateTime.MinValue))
                importacaoLinha.DataDebitoCredito = transacao.DataDebitoCredito;

            importacaoDeMovimentoDeCartao.Linhas.Add(importacaoLinha);
        }

        /// <summary>
        /// Builds one line for an anticipation. DataDoResumo is copied as it is, so a MinValue
        /// summary date stays on the line.
        /// </summary>
        private void FormataTransacaoDeAntecipacao(ImportacaoDeMovimentoDeCartao importacaoDeMovimentoDeCartao, TransacaoDeCartao transacao, ContratoDeCartaoDeCredito contratoDeCartao)
        {
            // ValorDaParcela is the net value, and the nature defaults to credit when the
            // transaction gives none.
            var importacaoLinha = new ImportacaoDeMovimentoDeCartaoLinha
            {

                Id = 1,
                ImportacaoId = 0,
                StatusEnum = StatusDoMovimentoDeCartaoEnum.Aberto,
                Operadora = ObterOperadora(transacao),
                ContratoCodigo = contratoDeCartao.Codigo,
                FilialId = contratoDeCartao.FilialId,
                TipoDeMovimentoEnum = TipoDeMovimentoCartaoEnum.Antecipacao,
                OrigemEnum = transacao.TipoDeConciliacao,
                NumeroDoPvFilial = transacao.NumeroFilial,
                NumeroDoResumo = transacao.NumeroRvRo,
                DataDoResumo = transacao.DataRvRo,
                DataDoProcessamento = transacao.DataProcessamento,
                DataDaTransacao = transacao.DataTransacaoCv.Equals(DateTime.MinValue) ? transacao.DataProcessamento : transacao.DataTransacaoCv,
                NumeroDoComprovante = !string.IsNullOrEmpty(transacao.NumeroCv)
                    ? transacao.NumeroCv
                    : transacao.NumeroAutorizacao,
                NumeroDaAutorizacao = transacao.NumeroAutorizacao,
                NumeroDoCartao = transacao.NumeroDoCartao,
                NumeroDeParcelas = transacao.NumeroDeParcelas,
                NumeroDaParcela = ObterNumeroDaParcela(transacao),
                Banco = transacao.BancoCredito,
                Agencia = transacao.AgenciaCredito,
                ContaCorrente = transacao.ContaCredito,
                Natureza = !string.IsNullOrEmpty(transacao.NaturezaDoMovimento)
                    ? transacao.NaturezaDoMovimento
                    : TipoDeNaturezaDeMovimento.NATUREZA_CREDITO,
                NumeroDoPedido = transacao.NumeroPedido,
                NumeroTid = transacao.Tid,
                ValorDaVenda = transacao.ValorVenda,
                TaxaDeAdministracao = transacao.ValorTaxaDeDesconto,
                PercentualTaxaAdministracao = transacao.PercentualTaxaDeDesconto,
                ValorLiquidoVenda = transacao.ValorLiquido,
                ValorDoAjuste = decimal.Zero,
                ValorCancelado = decimal.Zero,
                ValorDaParcela = transacao.ValorLiquido,
                TaxaDeAntecipacao = transacao.ValorTaxaDeAntecipacao,
                TipoDeCaptura = ObterTipoDeCaptura(transacao),
                StatusDoCredito = ObterStatusDeCredito(transacao),
                TipoDeTransacao = ObterTipoDeTransacao(transacao),
                MotivoAjuste = ObterMotivoDeAjuste(transacao),
                TipoDeAjuste = ObterTipoDeAjuste(transacao),
                Bandeira = ObterBandeira(transacao),
                Produto = ObterProduto(transacao),
                AgrupadorNaBaixa = transacao.IdentificadoNaBaixaPor,
                NumeroSerieTerminal = transacao.NumeroDoTerminalCv,
                TransacaoId = transacao.TransacaoId,
                Projeto = transacao.Projeto
            };

            if (!transacao.DataVencimento.Equals(DateTime.MinValue))
                importacaoLinha.DataDeVencimento = transacao.DataVencimento;

            if (!transacao.DataDebitoCredito.Equals(DateTime.MinValue))
                importacaoLinha.DataDebitoCredito = transacao.DataDebitoCredito;

            importacaoDeMovimentoDeCartao.Linhas.Add(importacaoLinha);
        }

        /// <summary>
        /// Reads _listaDeOperadoras, so it depends on the operator group currently being processed
        /// in PreencherLinhasDaImportacaoDeMovimentoDeCartao.
        /// </summary>
        private string ObterOperadora(TransacaoDeCartao transacao)
        {
            var operadoraDeCartao = _listaDeOperadoras.FirstOrDefault(x => x.Codigo == transacao.Operadora);
            // An unknown operator yields " - ". The null-conditional turns missing parts into
            // empty strings.
            return operadoraDeCartao?.Codigo + " - " + operadoraDeCartao?.Nome;
        }

        /// <summary>
        /// Builds one line per equipment transaction, with no instalment split.
        /// </summary>
        private void FormataTrasacaoDeAjustePorAluguelEquipamento(ImportacaoDeMovimentoDeCartao importacaoDeMovimentoDeCartao, TransacaoDeCartao transacao, ContratoDeCartaoDeCredito contratoDeCartao)
        {

            // Equipment rental is a debit fee. The other equipment kind is a credit refund.
            var tipoDeMovimentoCartaoEnum = transacao.TipoDeOperacao == TipoDeOperacao.TaxaDeAluguelDeEquipamento
                ? TipoDeMovimentoCartaoEnum.TaxaDeEquipamento
                : TipoDeMovimentoCartaoEnum.EstornoTaxaEquipamento; 

            // Unlike the other formatters, this one ignores the transaction's NaturezaDoMovimento
            // and takes the nature from the operation kind alone.
            var natureza = transacao.TipoDeOperacao == TipoDeOperacao.TaxaDeAluguelDeEquipamento
                ? TipoDeNaturezaDeMovimento.NATUREZA_DEBITO
                : TipoDeNaturezaDeMovimento.NATUREZA_CREDITO;

            // ValorDoAjuste falls back to the net value when the adjustment is zero. For example,
            // an adjustment of 0 with a net of 40 stores 40 as the adjustment.
            var importacaoLinha = new ImportacaoDeMovimentoDeCartaoLinha()
            {
                Id = 1,
                ImportacaoId = 0,
                StatusEnum = StatusDoMovimentoDeCartaoEnum.Aberto,
                OrigemEnum = transacao.TipoDeConciliacao,
                Operadora = ObterOperadora(transacao),
                ContratoCodigo = contratoDeCartao.Codigo,
                FilialId = contratoDeCartao.FilialId,
                TipoDeMovimentoEnum = tipoDeMovimentoCartaoEnum,
                NumeroDoPvFilial = transacao.NumeroFilial,
                NumeroDoResumo = transacao.NumeroRvRo,
                NumeroDoPvAjustado = transacao.NumeroDoPvAjustado,
                NumeroResumoAjustado = transacao.NumeroRvAjustado,
                DataDoResumo = transacao.DataRvRo,
                DataDoProcessamento = transacao.DataProcessamento,
                DataDaTransacao = transacao.DataTransacaoCv.Equals(DateTime.MinValue) ? transacao.DataProcessamento : transacao.DataTransacaoCv,
                NumeroDoComprovante = !string.IsNullOrEmpty(transacao.NumeroCv)
                    ? transacao.NumeroCv
                    : transacao.NumeroAutorizacao,
                NumeroDaAutorizacao = transacao.NumeroAutorizacao,
                NumeroDoCartao = transacao.NumeroDoCartao,
                NumeroDeParcelas = transacao.NumeroDeParcelas,
                NumeroDaParcela = ObterNumeroDaParcela(transacao),
                Natureza = natureza,
                ValorDaVenda = transacao.ValorVenda,
                TaxaDeAdministracao = transacao.ValorTaxaDeDesconto,
                PercentualTaxaAdministracao = transacao.PercentualTaxaDeDesconto,
                ValorLiquidoVenda = transacao.ValorLiquido,
                ValorDaParcela = transacao.ValorLiquido,
                ValorDoAjuste = transacao.ValorAjuste != decimal.Zero ? transacao.ValorAjuste : transacao.ValorLiquido,
                ValorCancelado = transacao.ValorCancelamento,
                TipoDeCaptura = ObterTipoDeCaptura(transacao),
                StatusDoCredito = ObterStatusDeCredito(transacao),
                TipoDeTransacao = ObterTipoDeTransacao(transacao),
                MotivoAjuste = ObterMotivoDeAjuste(transacao),
                TipoDeAjuste = ObterTipoDeAjuste(transacao),
                Bandeira = ObterBandeira(transacao),
                Produto = ObterProduto(transacao),
                AgrupadorNaBaixa = transacao.IdentificadoNaBaixaPor,
                NumeroSerieTerminal = transacao.NumeroDoTerminalCv,
                TransacaoId = transacao.TransacaoId,
                Projeto = transacao.Projeto
            };

            if (!transacao.DataVencimento.Equals(DateTime.MinValue))
                importacaoLinha.DataDeVencimento = transacao.DataVencimento;

            if (!transacao.DataDebitoCredito.Equals(DateTime.MinValue))
                importacaoLinha.DataDebitoCredito = transacao.DataDebitoCredito;

            importacaoDeMovimentoDeCartao.Linhas.Add(importacaoLinha);
        }

        /// <summary>
        /// Each lookup below returns "code - description" when the code is known and the raw code
        /// otherwise.
        /// </summary>
        private string ObterStatusDeCredito(TransacaoDeCartao transacao)
        {
            // Codes are compared with ordinal string equality, and the first match in the cached
            // list wins.
            var statusDeCreditoDaOperadora = _listaStatusDeCreditoDaOperadora.FirstOrDefault(x => x.Codigo == transacao.StatusTransacao);
            return statusDeCreditoDaOperadora == null ? transacao.StatusTransacao : statusDeCreditoDaOperadora.Codigo + " - " + statusDeCreditoDaOperadora.Descricao;
        }

        private string ObterTipoDeCaptura(TransacaoDeCartao transacao)
        {
            // A null capture code with no match returns null rather than an empty string.
            var tipoDeCapturaDaOperadora = _listaDeTipoDeCaptura.FirstOrDefault(x => x.Codigo == transacao.TipoDeCaptura);
            return tipoDeCapturaDaOperadora == null ? transacao.TipoDeCaptura : tipoDeCapturaDaOperadora.Codigo + " - " + tipoDeCapturaDaOperadora.Descricao;
        }

        private string ObterBandeira(TransacaoDeCartao transacao)
        {
            var bandeiraDaOperadora = _listaDeBandeiras.FirstOrDefault(x => x.Codigo == transacao.Bandeira);
            return bandeiraDaOperadora == null ? transacao.Bandeira : bandeiraDaOperadora.Codigo + " - " + bandeiraDaOperadora.Descricao;
        }

        private string ObterProduto(TransacaoDeCartao transacao)
        {
            // _listaDeProdutosDoContrato belongs to the Filial/PV contract being processed, so a
            // product is resolved against that contract only.
            var produtoDoContrato = _listaDeProdutosDoContrato.FirstOrDefault(x => x.Codigo == transacao.Produto);
            return produtoDoContrato == null ? transacao.Produto : produtoDoContrato.Codigo + " - " + produtoDoContrato.Descricao;
        }

        private string ObterMotivoDoCancelamento(TransacaoDeCartao transacao)
        {
            // The cancel reason is tried first, then the adjustment reason. When neither is set,
            // the result is empty.
            if (string.IsNullOrEmpty(transacao.MotivoCancelamento) && string.IsNullOrEmpty(transacao.MotivoAjuste)) return string.Empty;

            // A known cancel reason wins. For example, MotivoCancelamento "A" unknown and
            // MotivoAjuste "B" known gives "B - " and B's description.
            var motivoDeAjusteDoCancelamento = _listaDeMotivoDeAjuste.FirstOrDefault(x => x.Codigo == transacao.MotivoCancelamento);
            if (motivoDeAjusteDoCancelamento != null) return motivoDeAjusteDoCancelamento.Codigo + " - " + motivoDeAjusteDoCancelamento.Descricao;

            var motivoDoAjuste = _listaDeMotivoDeAjuste.FirstOrDefault(x => x.Codigo == transacao.MotivoAjuste);
            // The raw cancel code is never returned. With MotivoCancelamento "A" unknown and
            // MotivoAjuste null or unknown, the result is the raw adjustment reason, or "" when
            // that is null.
            return motivoDoAjuste == null ? transacao.MotivoAjuste ?? "" : motivoDoAjuste.Codigo + " - " + motivoDoAjuste.Descricao;
        }

        private string ObterTipoDeAjuste(TransacaoDeCartao transacao)
        {
            var tipoDeAjuste = _listaDeTipoDeAjuste.FirstOrDefault(x => x.Codigo == transacao.TipoDeAjuste);
            // An unknown non-empty type is returned raw. Empty or null gives an empty string.
            if(tipoDeAjuste == null && !string.IsNullOrEmpty(transacao.TipoDeAjuste))
                return transacao.TipoDeAjuste;
            return tipoDeAjuste == null ? string.Empty : tipoDeAjuste.Codigo + " - " + tipoDeAjuste.Descricao;
        }

        private string ObterMotivoDeAjuste(TransacaoDeCartao transacao)
        {
            // A known adjustment code comes first, then the transaction's own description, then
            // the raw codes joined as below.
            var motivoDeAjuste = _listaDeMotivoDeAjuste.FirstOrDefault(x => x.Codigo == transacao.MotivoAjuste);
            if (motivoDeAjuste != null)
            {
                return motivoDeAjuste.Codigo + " - " + motivoDeAjuste.Descricao;
            }
            else if(!string.IsNullOrEmpty(transacao.DescricaoMotivoAjuste))
                return transacao.DescricaoMotivoAjuste;
            
            // With no known reason and no description, this gives "type - reason", and it is " - "
            // when both are empty.
            return transacao.TipoDeAjuste + " - " + transacao.MotivoAjuste;
        }

        private string ObterTipoDeTransacao(TransacaoDeCartao transacao)
        {
            var tipoDeTransacaoDaOperadora = _listaDeTipoDeTransacao.FirstOrDefault(x => x.Codigo == transacao.TipoDeTransacao);
            // This format has no spaces around the dash, unlike the other lookups.
            return tipoDeTransacaoDaOperadora == null ? transacao.TipoDeTransacao : tipoDeTransacaoDaOperadora.Codigo + "-" + tipoDeTransacaoDaOperadora.Descricao;
        }


        /// <summary>
        /// Builds one line per transaction, for both the credit and the debit adjustments. The kind
        /// comes from the caller's switch.
        /// </summary>
        private void FormataTransacaoDeAjuste(ImportacaoDeMovimentoDeCartao importacaoDeMovimentoDeCartao, TransacaoDeCartao transacao, TipoDeMovimentoCartaoEnum tipoDeMovimento, ContratoDeCartaoDeCredito contratoDeCartao)
        { 
            // A MinValue summary date falls back to the processing date. The nature, when absent,
            // follows the kind: credit for AjusteCredito and debit otherwise.
            var importacaoLinha = new ImportacaoDeMovimentoDeCartaoLinha
            {
                Id = 0,
                ImportacaoId = 0,
                StatusEnum = StatusDoMovimentoDeCartaoEnum.Aberto,
                OrigemEnum = transacao.TipoDeConciliacao,
                Operadora = ObterOperadora(transacao),
                ContratoCodigo = contratoDeCartao.Codigo,
                FilialId = contratoDeCartao.FilialId,
                TipoDeMovimentoEnum = tipoDeMovimento,
                NumeroDoPvFilial = transacao.NumeroFilial,
                NumeroDoResumo = transacao.NumeroRvRo,
                NumeroDoPvAjustado = transacao.NumeroDoPvAjustado,
                NumeroResumoAjustado = transacao.NumeroRvAjustado,
                DataDoResumo = transacao.DataRvRo.Equals(DateTime.MinValue) ? transacao.DataProcessamento : transacao.DataRvRo,
                DataDoProcessamento = transacao.DataProcessamento,
                DataDaTransacao = transacao.DataTransacaoCv.Equals(DateTime.MinValue) ? transacao.DataProcessamento : transacao.DataTransacaoCv,
                NumeroDoComprovante = !string.IsNullOrEmpty(transacao.NumeroCv) ? transacao.NumeroCv : transacao.NumeroAutorizacao,
                NumeroDaAutorizacao = transacao.NumeroAutorizacao,
                NumeroDoCartao = transacao.NumeroDoCartao,
                NumeroDeParcelas = transacao.NumeroDeParcelas,
                NumeroDaParcela = ObterNumeroDaParcela(transacao),
                Natureza = !string.IsNullOrEmpty(transacao.NaturezaDoMovimento)
                    ? transacao.NaturezaDoMovimento
                    : tipoDeMovimento == TipoDeMovimentoCartaoEnum.AjusteCredito
                        ? TipoDeNaturezaDeMovimento.NATUREZA_CREDITO
                        : TipoDeNaturezaDeMovimento.NATUREZA_DEBITO,
                NumeroDoPedido = transacao.NumeroPedido,
                NumeroTid = transacao.Tid,
                ValorDaVenda = transacao.ValorVenda,
                TaxaDeAdministracao = transacao.ValorTaxaDeDesconto,
                PercentualTaxaAdministracao = transacao.PercentualTaxaDeDesconto,
                ValorLiquidoVenda = transacao.ValorLiquido,
                ValorDoAjuste = transacao.ValorAjuste != decimal.Zero ? transacao.ValorAjuste : transacao.ValorLiquido,
                ValorCancelado = decimal.Zero,
                NumeroDoProcesso = transacao.NumeroDoProcesso,
                NumeroDaCarta = transacao.NumeroCarta,
                DataDaCarta = transacao.DataCarta,
                TipoDeCaptura = ObterTipoDeCaptura(transacao),
                StatusDoCredito = ObterStatusDeCredito(transacao),
                TipoDeTransacao = ObterTipoDeTransacao(transacao),
                MotivoAjuste = ObterMotivoDeAjuste(transacao),
                TipoDeAjuste = ObterTipoDeAjuste(transacao),
                Bandeira = ObterBandeira(transacao),
                Produto = ObterProduto(transacao),
                AgrupadorNaBaixa = transacao.IdentificadoNaBaixaPor,
                NumeroSerieTerminal = transacao.NumeroDoTerminalCv,
                TransacaoId = transacao.TransacaoId,
                Projeto = transacao.Projeto
            };

            if (!transacao.DataVencimento.Equals(DateTime.MinValue))
                importacaoLinha.DataDeVencimento = transacao.DataVencimento;

            if (!transacao.DataDebitoCredito.Equals(DateTime.MinValue))
                importacaoLinha.DataDebitoCredito = transacao.DataDebitoCredito;

            importacaoDeMovimentoDeCartao.Linhas.Add(importacaoLinha);
        }

        /// <summary>
        /// Produces one line per cancellation, or one per instalment. Every line gets the
        /// cancellation reason through ObterMotivoDoCancelamento.
        /// </summary>
        private void FormataTransacaoDeCancelamento(ImportacaoDeMovimentoDeCartao importacaoDeMovimentoDeCartao,
            TransacaoDeCartao transacao, ContratoDeCartaoDeCredito contratoDeCartao)
        {
            // With no instalments, one line is written for the whole cancellation. Otherwise one
            // line is written per instalment.
            if ((decimal) transacao.Parcelas.Count == decimal.Zero)
            {
                // The kind is chosen the same way in both branches.
                var tipoDeMovimentoCartaoEnum = transacao.TipoDeOperacao == TipoDeOperacao.CancelamentoEmPagamentoParceladoCredito
                    ? TipoDeMovimentoCartaoEnum.CancelamentoPagamentoParcelado
                    : TipoDeMovimentoCartaoEnum.Cancelamento;

                // ValorCancelado falls back to the sale value. For example, a cancellation of 0 on
                // a sale of 120 gives 120.
                var importacaoLinha = new ImportacaoDeMovimentoDeCartaoLinha
                {
                    Id = 0,
                    ImportacaoId = 0,
                    StatusEnum = StatusDoMovimentoDeCartaoEnum.Aberto,
                    Operadora = ObterOperadora(transacao),
                    ContratoCodigo = contratoDeCartao.Codigo,
                    FilialId = contratoDeCartao.FilialId,
                    TipoDeMovimentoEnum = tipoDeMovimentoCartaoEnum,
                    OrigemEnum = transacao.TipoDeConciliacao,
                    NumeroDoPvFilial = transacao.NumeroFilial,
                    NumeroDoResumo = transacao.NumeroRvRo,
                    DataDoResumo = transacao.DataRvRo,
                    DataDoProcessamento = transacao.DataProcessamento,
                    DataDaTransacao = transacao.DataTransacaoCv.Equals(DateTime.MinValue)
                        ? transacao.DataProcessamento
                        : transacao.DataTransacaoCv,
                    NumeroDoComprovante = !string.IsNullOrEmpty(transacao.NumeroCv)
                        ? transacao.NumeroCv
                        : transacao.NumeroAutorizacao,
                    NumeroDaAutorizacao = transacao.NumeroAutorizacao,
                    NumeroDoCartao = transacao.NumeroDoCartao,
                    NumeroDeParcelas = transacao.NumeroDeParcelas,
                    NumeroDaParcela = ObterNumeroDaParcela(transacao),
                    ValorDaParcela = transacao.ValorLiquido, 
                    Natureza = !string.IsNullOrEmpty(transacao.NaturezaDoMovimento)
                        ? transacao.NaturezaDoMovimento
                        : TipoDeNaturezaDeMovimento.NATUREZA_DEBITO,
                    NumeroDoPedido = transacao.NumeroPedido,
                    NumeroTid = transacao.Tid,
                    ValorDaVenda = transacao.ValorVenda,
                    TaxaDeAdministracao = transacao.ValorTaxaDeDesconto,
                    PercentualTaxaAdministracao = transacao.PercentualTaxaDeDesconto,
                    ValorLiquidoVenda = transacao.ValorLiquido,
                    ValorDoAjuste = decimal.Zero,
                    ValorCancelado = transacao.ValorCancelamento != decimal.Zero ? transacao.ValorCancelamento : transacao.ValorVenda,
                    NumeroDoProcesso = transacao.NumeroDoProcesso,
                    NumeroDaCarta = transacao.NumeroCarta,
                    DataDaCarta = transacao.DataCarta,
                    TipoDeCaptura = ObterTipoDeCaptura(transacao),
                    StatusDoCredito = ObterStatusDeCredito(transacao),
                    TipoDeTransacao = ObterTipoDeTransacao(transacao),
                    MotivoAjuste = ObterMotivoDoCancelamento(transacao),
                    TipoDeAjuste = ObterTipoDeAjuste(transacao),
                    Bandeira = ObterBandeira(transacao),
                    Produto = ObterProduto(transacao),
                    AgrupadorNaBaixa =transacao.IdentificadoNaBaixaPor,
                    NumeroSerieTerminal = transacao.NumeroDoTerminalCv,
                    TransacaoId = transacao.TransacaoId,
                    Projeto = transacao.Projeto

                };

                // This writes the processing date back into the source transaction, not only into
                // the line.
                if (transacao.DataDebitoCredito.Equals(DateTime.MinValue))
                    transacao.DataDebitoCredito = transacao.DataProcessamento;

                if (!transacao.DataVencimento.Equals(DateTime.MinValue))
                    importacaoLinha.DataDeVencimento = transacao.DataVencimento;

                if (!transacao.DataDebitoCredito.Equals(DateTime.MinValue))
                    importacaoLinha.DataDebitoCredito = transacao.DataDebitoCredito;

                if (importacaoLinha.DataDaTransacao.Equals(DateTime.MinValue))
                    importacaoLinha.DataDaTransacao = importacaoLinha.DataDoProcessamento;

                // DataDoResumo was copied as it is above, so this is where a MinValue summary date
                // becomes the processing date.
                if (importacaoLinha.DataDoResumo.Equals(DateTime.MinValue))
                    importacaoLinha.DataDoResumo = importacaoLinha.DataDoProcessamento;

                importacaoDeMovimentoDeCartao.Linhas.Add(importacaoLinha);
            }
            else
            {
                // Each instalment gives its own number, value and due date. The other fields are
                // repeated from the transaction.
                foreach (var transacaoDeCartaoParcela in transacao.Parcelas)
                {
                    var tipoDeMovimentoCartaoEnum = transacao.TipoDeOperacao == TipoDeOperacao.CancelamentoEmPagamentoParceladoCredito
                        ? TipoDeMovimentoCartaoEnum.CancelamentoPagamentoParcelado
                        : TipoDeMovimentoCartaoEnum.Cancelamento;

                    // ValorCancelado falls back to this instalment's value. Three instalments of
                    // 40 with no cancellation value therefore give 40 on each line.
                    var importacaoLinha = new ImportacaoDeMovimentoDeCartaoLinha
                    {
                        Id = 0,
                        ImportacaoId = 0,
                        StatusEnum = StatusDoMovimentoDeCartaoEnum.Aberto,
                        Operadora = ObterOperadora(transacao),
                        ContratoCodigo = contratoDeCartao.Codigo,
                        FilialId = contratoDeCartao.FilialId,
                        TipoDeMovimentoEnum = tipoDeMovimentoCartaoEnum,
                        OrigemEnum = transacao.TipoDeConciliacao,
                        NumeroDoPvFilial = transacao.NumeroFilial,
                        NumeroDoResumo = transacao.NumeroRvRo,
                        DataDoResumo = transacao.DataRvRo,
                        DataDoProcessamento = transacao.DataProcessamento,
                        DataDaTransacao = transacao.DataTransacaoCv.Equals(DateTime.MinValue)
                            ? transacao.DataProcessamento
                            : transacao.DataTransacaoCv,
                        NumeroDoComprovante = !string.IsNullOrEmpty(transacao.NumeroCv)
                            ? transacao.NumeroCv
                            : transacao.NumeroAutorizacao,
                        NumeroDaAutorizacao = transacao.NumeroAutorizacao,
                        NumeroDoCartao = transacao.NumeroDoCartao,
                        NumeroDeParcelas = transacao.NumeroDeParcelas,
                        NumeroDaParcela = transacaoDeCartaoParcela.NumeroParcela,
                        ValorDaParcela = transacaoDeCartaoParcela.ValorParcela,
                        Natureza = !string.IsNullOrEmpty(transacao.NaturezaDoMovimento)
                            ? transacao.NaturezaDoMovimento
                            : TipoDeNaturezaDeMovimento.NATUREZA_DEBITO,
                        NumeroDoPedido = transacao.NumeroPedido,
                        NumeroTid = transacao.Tid,
                        ValorDaVenda = transacao.ValorVenda,
                        TaxaDeAdministracao = transacao.ValorTaxaDeDesconto,
                        PercentualTaxaAdministracao = transacao.PercentualTaxaDeDesconto,
                        ValorLiquidoVenda = transacao.ValorLiquido,
                        ValorDoAjuste = decimal.Zero,
                        ValorCancelado = transacao.ValorCancelamento != decimal.Zero ? transacao.ValorCancelamento : transacaoDeCartaoParcela.ValorParcela,
                        NumeroDoProcesso = transacao.NumeroDoProcesso,
                        NumeroDaCarta = transacao.NumeroCarta,
                        DataDaCarta = transacao.DataCarta,
                        TipoDeCaptura = ObterTipoDeCaptura(transacao),
                        StatusDoCredito = ObterStatusDeCredito(transacao),
                        TipoDeTransacao = ObterTipoDeTransacao(transacao),
                        MotivoAjuste = ObterMotivoDoCancelamento(transacao),
                        TipoDeAjuste = ObterTipoDeAjuste(transacao),
                        Bandeira = ObterBandeira(transacao),
                        Produto = ObterProduto(transacao),
                        AgrupadorNaBaixa = transacao.IdentificadoNaBaixaPor,
                        NumeroSerieTerminal = transacao.NumeroDoTerminalCv,
                        TransacaoId = transacao.TransacaoId,
                        Projeto = transacao.Projeto

                    };

                    // The instalment's own due date is used here. The settlement formatter uses
                    // the transaction's date instead.
                    if (!transacaoDeCartaoParcela.DataVencimento.Equals(DateTime.MinValue))
                        importacaoLinha.DataDeVencimento = transacaoDeCartaoParcela.DataVencimento;

                    if (!transacao.DataDebitoCredito.Equals(DateTime.MinValue))
                        importacaoLinha.DataDebitoCredito = transacao.DataDebitoCredito;

                    if (importacaoLinha.DataDaTransacao.Equals(DateTime.MinValue))
                        importacaoLinha.DataDaTransacao = importacaoLinha.DataDoProcessamento;

                    if (importacaoLinha.DataDoResumo.Equals(DateTime.MinValue))
                        importacaoLinha.DataDoResumo = importacaoLinha.DataDoProcessamento;

                    importacaoDeMovimentoDeCartao.Linhas.Add(importacaoLinha);
                }
            }
        }

        /// <summary>
        /// Sales are written one line per instalment, with the fee split as below, or as a single
        /// line with the whole fee.
        /// </summary>
        private void FormataTransacaoVenda(ImportacaoDeMovimentoDeCartao importacaoDeMovimento, TransacaoDeCartao transacao, ContratoDeCartaoDeCredito contratoDeCartao)
        {

            // The lookups run once per transaction and are shared by all its instalment lines.
            var tipoDeCaptura = ObterTipoDeCaptura(transacao);
            // Computing the lookups once keeps every instalment line of a sale identical in these
            // fields.
            var statusDeCredito = ObterStatusDeCredito(transacao);
            var tipoDeTransacao = ObterTipoDeTransacao(transacao);
            var motivoDeAjuste = ObterMotivoDeAjuste(transacao);
            var tipoDeAjuste = ObterTipoDeAjuste(transacao);
            var bandeira = ObterBandeira(transacao);
            var produto = ObterProduto(transacao);


            var valorDaTaxa = transacao.ValorTaxaDeDesconto;
            decimal modulo = 0;

            // Operadora "009" is never split: its whole ValorTaxaDeDesconto goes on every
            // instalment line. For other operators with instalments the fee is divided evenly and
            // the rounding remainder goes to instalment 1. Example: a fee of 10.00 over 3
            // instalments gives 3.3333333333333333333333333333 each and a remainder of
            // 0.0000000000000000000000000001, which is added to instalment 1 so the lines add back
            // to 10.00.
            if (transacao.Operadora != "009" && transacao.Parcelas.Count > 0)
            {
                valorDaTaxa = transacao.ValorTaxaDeDesconto / transacao.Parcelas.Count;
                modulo = transacao.ValorTaxaDeDesconto - (valorDaTaxa * transacao.Parcelas.Count);
            }


            // Everything other than VendaDebito and NegociacaoCredito becomes VendaCredito,
            // including à vista, instalment, international and ParcelamentoLojista sales.
            TipoDeMovimentoCartaoEnum tipoDeMovimentoCartaoEnum;
            switch (transacao.TipoDeOperacao)
            {
                case TipoDeOperacao.VendaDebito:
                    tipoDeMovimentoCartaoEnum = TipoDeMovimentoCartaoEnum.VendaDebito;
                    break;
                case TipoDeOperacao.NegociacaoCredito:
                    tipoDeMovimentoCartaoEnum = TipoDeMovimentoCartaoEnum.NegociacaoCredito;
                    break;
                default:
                    tipoDeMovimentoCartaoEnum = TipoDeMovimentoCartaoEnum.VendaCredito;
                    break;
            }

            // Each instalment becomes its own line. With no instalments, one line carries the
            // whole net value.
            if (transacao.Parcelas.Any())
            {
                foreach (var parcela in transacao.Parcelas)
                {
                    // The remainder goes to the instalment whose number parses to 1. If no
                    // instalment has number 1, no line gets it. For operator "009", modulo stays
                    // 0, so every line carries the whole fee.
                    var importacaoLinha = new ImportacaoDeMovimentoDeCartaoLinha
                    {
                        Id = 0,
                        ImportacaoId = 0,
                        StatusEnum = StatusDoMovimentoDeCartaoEnum.Aberto,
                        TipoDeMovimentoEnum = tipoDeMovimentoCartaoEnum,
                        OrigemEnum = transacao.TipoDeConciliacao,
                        Operadora = ObterOperadora(transacao),
                        ContratoCodigo = contratoDeCartao.Codigo,
                        FilialId = contratoDeCartao.FilialId,
                        NumeroDoPvFilial = transacao.NumeroFilial,
                        NumeroDoResumo = transacao.NumeroRvRo,
                        DataDoResumo = transacao.DataRvRo,
                        DataDoProcessamento = transacao.DataProcessamento,
                        DataDaTransacao = transacao.DataTransacaoCv.Equals(DateTime.MinValue)
                            ? transacao.DataProcessamento
                            : transacao.DataTransacaoCv,
                        NumeroDoComprovante = !string.IsNullOrEmpty(transacao.NumeroCv)
                            ? transacao.NumeroCv
                            : transacao.NumeroAutorizacao,
                        NumeroDaAutorizacao = transacao.NumeroAutorizacao,
                        NumeroDoCartao = transacao.NumeroDoCartao,
                        NumeroDeParcelas = transacao.NumeroDeParcelas,
                        Banco = transacao.BancoCredito,
                        Agencia = transacao.AgenciaCredito,
                        ContaCorrente = transacao.ContaCredito,
                        Natureza = !string.IsNullOrEmpty(transacao.NaturezaDoMovimento)
                            ? transacao.NaturezaDoMovimento
                            : TipoDeNaturezaDeMovimento.NATUREZA_CREDITO,
                        NumeroDoPedido = transacao.NumeroPedido,
                        NumeroTid = transacao.Tid,
                        ValorDaVenda = transacao.ValorVenda,
                        TaxaDeAdministracao = Convert.ToInt32(parcela.NumeroParcela) == 1 ? (valorDaTaxa + modulo) : valorDaTaxa,
                        PercentualTaxaAdministracao = transacao.PercentualTaxaDeDesconto,
                        ValorLiquidoVenda = transacao.ValorLiquido,
                        ValorDoAjuste = decimal.Zero,
                        ValorCancelado = decimal.Zero,
                        ValorDaParcela = parcela.ValorParcela,
                        NumeroDaParcela = parcela.NumeroParcela,
                        TipoDeCaptura = tipoDeCaptura,
                        StatusDoCredito = statusDeCredito,
                        TipoDeTransacao = tipoDeTransacao,
                        MotivoAjuste = motivoDeAjuste,
                        TipoDeAjuste = tipoDeAjuste,
                        Bandeira = bandeira,
                        Produto = produto,
                        AgrupadorNaBaixa = transacao.IdentificadoNaBaixaPor,
                        NumeroSerieTerminal = transacao.NumeroDoTerminalCv,
                        TransacaoId = transacao.TransacaoId,
                        Projeto = transacao.Projeto
                    };

                    // When an instalment has a positive value that differs from the transaction
                    // net, the line's net becomes that instalment value. This keeps the per-line
                    // net at the instalment amount and not the whole sale's net. A zero or
                    // negative instalment keeps the transaction net.
                    if (importacaoLinha.ValorLiquidoVenda != importacaoLinha.ValorDaParcela &&
                        importacaoLinha.ValorDaParcela > 0)
                    {
                        importacaoLinha.ValorLiquidoVenda = importacaoLinha.ValorDaParcela;
                    }

                    // Each instalment line takes that instalment's due date when it is set.
                    if (!parcela.DataVencimento.Equals(DateTime.MinValue))
                        importacaoLinha.DataDeVencimento = parcela.DataVencimento;

                    if (!transacao.DataDebitoCredito.Equals(DateTime.MinValue))
                        importacaoLinha.DataDebitoCredito = transacao.DataDebitoCredito;

                    importacaoDeMovimento.Linhas.Add(importacaoLinha);
                }
            }
            else
            {
                // With no instalments, modulo is 0 and valorDaTaxa is the whole fee, so both
                // outcomes of the TaxaDeAdministracao test give the full ValorTaxaDeDesconto.
                var importacaoLinha = new ImportacaoDeMovimentoDeCartaoLinha
                {
                    Id = 0,
                    ImportacaoId = 0,
                    StatusEnum = StatusDoMovimentoDeCartaoEnum.Aberto,
                    TipoDeMovimentoEnum = tipoDeMovimentoCartaoEnum,
                    OrigemEnum = transacao.TipoDeConciliacao,
                    Operadora = ObterOperadora(transacao),
                    ContratoCodigo = contratoDeCartao.Codigo,
                    FilialId = contratoDeCartao.FilialId,
                    NumeroDoPvFilial = transacao.NumeroFilial,
                    NumeroDoResumo = transacao.NumeroRvRo,
                    DataDoResumo = transacao.DataRvRo,
                    DataDoProcessamento = transacao.DataProcessamento,
                    DataDaTransacao = transacao.DataTransacaoCv.Equals(DateTime.MinValue)
                        ? transacao.DataProcessamento
                        : transacao.DataTransacaoCv,
                    NumeroDoComprovante = !string.IsNullOrEmpty(transacao.NumeroCv)
                        ? transacao.NumeroCv
                        : transacao.NumeroAutorizacao,
                    NumeroDaAutorizacao = transacao.NumeroAutorizacao,
                    NumeroDoCartao = transacao.NumeroDoCartao,
                    NumeroDeParcelas = transacao.NumeroDeParcelas,
                    Banco = transacao.BancoCredito,
                    Agencia = transacao.AgenciaCredito,
                    ContaCorrente = transacao.ContaCredito,
                    Natureza = !string.IsNullOrEmpty(transacao.NaturezaDoMovimento)
                        ? transacao.NaturezaDoMovimento
                        : TipoDeNaturezaDeMovimento.NATUREZA_CREDITO,
                    NumeroDoPedido = transacao.NumeroPedido,
                    NumeroTid = transacao.Tid,
                    ValorDaVenda = transacao.ValorVenda,
                    TaxaDeAdministracao = Convert.ToInt32(transacao.NumeroDaParacelaRv) == 1 ? (valorDaTaxa + modulo) : valorDaTaxa,
                    PercentualTaxaAdministracao = transacao.PercentualTaxaDeDesconto,
                    ValorLiquidoVenda = transacao.ValorLiquido,
                    ValorDoAjuste = decimal.Zero,
                    ValorCancelado = decimal.Zero,
                    ValorDaParcela = transacao.ValorLiquido,
                    NumeroDaParcela = ObterNumeroDaParcela(transacao),
                    TipoDeCaptura = tipoDeCaptura,
                    StatusDoCredito = statusDeCredito,
                    TipoDeTransacao = tipoDeTransacao,
                    MotivoAjuste = motivoDeAjuste,
                    TipoDeAjuste = tipoDeAjuste,
                    Bandeira = bandeira,
                    Produto = produto,
                    AgrupadorNaBaixa = transacao.IdentificadoNaBaixaPor,
                    NumeroSerieTerminal = transacao.NumeroDoTerminalCv,
                    TransacaoId = transacao.TransacaoId,
                    Projeto = transacao.Projeto
                };

                if (!transacao.DataVencimento.Equals(DateTime.MinValue))
                    importacaoLinha.DataDeVencimento = transacao.DataVencimento;

                if (!transacao.DataDebitoCredito.Equals(DateTime.MinValue))
                    importacaoLinha.DataDebitoCredito = transacao.DataDebitoCredito;

                importacaoDeMovimento.Linhas.Add(importacaoLinha);
            }
        }

        /// <summary>
        /// Builds settlement lines. Unlike sales, each instalment line repeats the whole
        /// ValorTaxaDeDesconto, and there is no split.
        /// </summary>
        private void FormataTransacaoLiquidacao(ImportacaoDeMovimentoDeCartao importacaoDeMovimento,
            TransacaoDeCartao transacao, ContratoDeCartaoDeCredito contratoDeCartao)
        {
            // LiquidacaoDeVendaCredito and LiquidacaoDeVendaCreditoInternacional both fall to
            // LiquidacaoCredito.
            TipoDeMovimentoCartaoEnum tipoDeMovimentoCartaoEnum;
            switch (transacao.TipoDeOperacao)
            {
                case TipoDeOperacao.LiquidacaoDeVendaDebito:
                    tipoDeMovimentoCartaoEnum = TipoDeMovimentoCartaoEnum.LiquidacaoDebito;
                    break;
                case TipoDeOperacao.LiquidacaoDeNegociacaoCredito:
                    tipoDeMovimentoCartaoEnum = TipoDeMovimentoCartaoEnum.LiquidacaoNegociacaoCredito;
                    break;
                default:
                    tipoDeMovimentoCartaoEnum = TipoDeMovimentoCartaoEnum.LiquidacaoCredito;
                    break;
            }

            if (transacao.Parcelas.Any())
            {
                foreach (var parcela in transacao.Parcelas)
                {
                    // A MinValue summary date falls back to the processing date here, unlike in
                    // the sale formatter.
                    var importacaoLinha = new ImportacaoDeMovimentoDeCartaoLinha
                    {
                        Id = 0,
                        ImportacaoId = 0,
                        StatusEnum = StatusDoMovimentoDeCartaoEnum.Aberto,
                        Operadora = ObterOperadora(transacao),
                        ContratoCodigo = contratoDeCartao.Codigo,
                        FilialId = contratoDeCartao.FilialId,
                        TipoDeMovimentoEnum = tipoDeMovimentoCartaoEnum,
                        OrigemEnum = transacao.TipoDeConciliacao,
                        NumeroDoPvFilial = transacao.NumeroFilial,
                        NumeroDoResumo = transacao.NumeroRvRo,
                        DataDoResumo = transacao.DataRvRo.Equals(DateTime.MinValue)
                            ? transacao.DataProcessamento
                            : transacao.DataRvRo,
                        DataDoProcessamento = transacao.DataProcessamento,
                        DataDaTransacao = transacao.DataTransacaoCv.Equals(DateTime.MinValue)
                            ? transacao.DataProcessamento
                            : transacao.DataTransacaoCv,
                        NumeroDoComprovante = !string.IsNullOrEmpty(transacao.NumeroCv)
                            ? transacao.NumeroCv
                            : transacao.NumeroAutorizacao,
                        NumeroDaAutorizacao = transacao.NumeroAutorizacao,
                        NumeroDoCartao = transacao.NumeroDoCartao,
                        NumeroDeParcelas = transacao.NumeroDeParcelas,
                        NumeroDaParcela = parcela.NumeroParcela,
                        Banco = transacao.BancoCredito,
                        Agencia = transacao.AgenciaCredito,
                        ContaCorrente = transacao.ContaCredito,
                        Natureza = !string.IsNullOrEmpty(transacao.NaturezaDoMovimento)
                            ? transacao.NaturezaDoMovimento
                            : TipoDeNaturezaDeMovimento.NATUREZA_CREDITO,
                        NumeroDoPedido = transacao.NumeroPedido,
                        NumeroTid = transacao.Tid,
                        ValorDaVenda = transacao.ValorVenda,
                        TaxaDeAdministracao = transacao.ValorTaxaDeDesconto,
                        PercentualTaxaAdministracao = transacao.PercentualTaxaDeDesconto,
                        ValorLiquidoVenda = transacao.ValorLiquido,
                        ValorDoAjuste = decimal.Zero,
                        ValorCancelado = decimal.Zero,
                        ValorDaParcela = parcela.ValorParcela,
                        TipoDeCaptura = ObterTipoDeCaptura(transacao),
                        StatusDoCredito = ObterStatusDeCredito(transacao),
                        TipoDeTransacao = ObterTipoDeTransacao(transacao),
                        MotivoAjuste = ObterMotivoDeAjuste(transacao),
                        TipoDeAjuste = ObterTipoDeAjuste(transacao),
                        Bandeira = ObterBandeira(transacao),
                        Produto = ObterProduto(transacao),
                        AgrupadorNaBaixa = transacao.IdentificadoNaBaixaPor,
                        NumeroSerieTerminal = transacao.NumeroDoTerminalCv,
                        TransacaoId = transacao.TransacaoId,
                        Projeto = transacao.Projeto

                    };

                    // Every instalment line gets the transaction's due date, not the instalment's
                    // own due date.
                    if (!transacao.DataVencimento.Equals(DateTime.MinValue))
                        importacaoLinha.DataDeVencimento = transacao.DataVencimento;

                    if (!transacao.DataDebitoCredito.Equals(DateTime.MinValue))
                        importacaoLinha.DataDebitoCredito = transacao.DataDebitoCredito;

                    // Each instalment adds one line. For example, a settlement in 4 instalments
                    // adds 4 lines that share the same fee.
                    importacaoDeMovimento.Linhas.Add(importacaoLinha);
                }
            }
            else
            {
                // With no instalments, one line carries the net value as its instalment value.
                var importacaoLinha = new ImportacaoDeMovimentoDeCartaoLinha
                {
                    Id = 0,
                    ImportacaoId = 0,
                    StatusEnum = StatusDoMovimentoDeCartaoEnum.Aberto,
                    Operadora = ObterOperadora(transacao),
                    ContratoCodigo = contratoDeCartao.Codigo,
                    FilialId = contratoDeCartao.FilialId,
                    TipoDeMovimentoEnum = tipoDeMovimentoCartaoEnum,
                    OrigemEnum = transacao.TipoDeConciliacao,
                    NumeroDoPvFilial = transacao.NumeroFilial,
                    NumeroDoResumo = transacao.NumeroRvRo,
                    DataDoResumo = transacao.DataRvRo.Equals(DateTime.MinValue)
                        ? transacao.DataProcessamento
                        : transacao.DataRvRo,
                    DataDoProcessamento = transacao.DataProcessamento,
                    DataDaTransacao = transacao.DataTransacaoCv.Equals(DateTime.MinValue)
                        ? transacao.DataProcessamento
                        : transacao.DataTransacaoCv,
                    NumeroDoComprovante = !string.IsNullOrEmpty(transacao.NumeroCv)
                        ? transacao.NumeroCv
                        : transacao.NumeroAutorizacao,
                    NumeroDaAutorizacao = transacao.NumeroAutorizacao,
                    NumeroDoCartao = transacao.NumeroDoCartao,
                    NumeroDeParcelas = transacao.NumeroDeParcelas,
                    NumeroDaParcela = ObterNumeroDaParcela(transacao),
                    Banco = transacao.BancoCredito,
                    Agencia = transacao.AgenciaCredito,
                    ContaCorrente = transacao.ContaCredito,
                    Natureza = !string.IsNullOrEmpty(transacao.NaturezaDoMovimento)
                        ? transacao.NaturezaDoMovimento
                        : TipoDeNaturezaDeMovimento.NATUREZA_CREDITO,
                    NumeroDoPedido = transacao.NumeroPedido,
                    NumeroTid = transacao.Tid,
                    ValorDaVenda = transacao.ValorVenda,
                    TaxaDeAdministracao = transacao.ValorTaxaDeDesconto,
                    PercentualTaxaAdministracao = transacao.PercentualTaxaDeDesconto,
                    ValorLiquidoVenda = transacao.ValorLiquido,
                    ValorDoAjuste = decimal.Zero,
                    ValorCancelado = decimal.Zero,
                    ValorDaParcela = transacao.ValorLiquido,
                    TipoDeCaptura = ObterTipoDeCaptura(transacao),
                    StatusDoCredito = ObterStatusDeCredito(transacao),
                    TipoDeTransacao = ObterTipoDeTransacao(transacao),
                    MotivoAjuste = ObterMotivoDeAjuste(transacao),
                    TipoDeAjuste = ObterTipoDeAjuste(transacao),
                    Bandeira = ObterBandeira(transacao),
                    Produto = ObterProduto(transacao),
                    AgrupadorNaBaixa = transacao.IdentificadoNaBaixaPor,
                    NumeroSerieTerminal = transacao.NumeroDoTerminalCv,
                    TransacaoId = transacao.TransacaoId,
                    Projeto = transacao.Projeto


                };

                if (!transacao.DataVencimento.Equals(DateTime.MinValue))
                    importacaoLinha.DataDeVencimento = transacao.DataVencimento;

                if (!transacao.DataDebitoCredito.Equals(DateTime.MinValue))
                    importacaoLinha.DataDebitoCredito = transacao.DataDebitoCredito;

                importacaoDeMovimento.Linhas.Add(importacaoLinha);
            }
        }

        private static string ObterNumeroDaParcela(TransacaoDeCartao transacao)
        {
            // Both "00" and an empty instalment number become "01". Lines without an instalment
            // are then treated as the first instalment, and 1M.ToString("00") gives "01".
            return transacao.NumeroDaParacelaRv == "00" || string.IsNullOrEmpty(transacao.NumeroDaParacelaRv)
                ? (1M).ToString("00")
                : transacao.NumeroDaParacelaRv;
        }

        /// <summary>
        /// Holds 23 operation kinds. A new kind must be added both here and as a case in the switch
        /// before it can produce lines.
        /// </summary>
        private static List<TipoDeOperacao> ObterListaDeTiposDeVenda()
        {
            var listaDeTiposDeVenda = new List<TipoDeOperacao>
            {
                TipoDeOperacao.VendaDebito,
                TipoDeOperacao.VendaCreditoAVista,
                TipoDeOperacao.VendaEmPagamentoCartaoCredito,
                TipoDeOperacao.VendaCreditoInternacional,
                TipoDeOperacao.ParcelamentoLojista,
                TipoDeOperacao.CancelamentoCredito,
                TipoDeOperacao.CancelamentoDebito,
                TipoDeOperacao.AjusteCreditoV,
                TipoDeOperacao.ChargebackVisa,
                TipoDeOperacao.TaxaDeAluguelDeEquipamento,
                TipoDeOperacao.LiquidacaoDeVendaDebito,
                TipoDeOperacao.LiquidacaoDeVendaCredito,
                TipoDeOperacao.LiquidacaoDeVendaCreditoInternacional,
                TipoDeOperacao.Antecipacao,
                TipoDeOperacao.Retrocessao,
                TipoDeOperacao.TaxaEquipamento,
                TipoDeOperacao.CancelamentoEmPagamentoParceladoCredito,
                TipoDeOperacao.CancelamentoInternacional,
                TipoDeOperacao.PlanoDeRecuperacaoDePrecoSindico,
                TipoDeOperacao.RetornoTipoR,
                TipoDeOperacao.NegociacaoCredito,
                TipoDeOperacao.LiquidacaoDeNegociacaoCredito,
                TipoDeOperacao.AjusteDebitoV
            };

            return listaDeTiposDeVenda;
        }

        /// <summary>
        /// Throws when a batch with the same file name already exists for this consolidator.
        /// Callers use it both for local files and for names built from templates or returned by
        /// services.
        /// </summary>
        private void ValidaSeExisteImportacaoDeMovimentoDeCartaoParaArquivo(string fileName, ConsolidadorDeCartao consolidadorDeCartao)
        {
            // Only the name is compared, without any directory. The same file name imported from
            // two folders therefore counts as a duplicate.
            var nomeArquivo = Path.GetFileName(fileName);
            if (_todasImportacaoDeMovimentoDeCartao.ExisteMovimentoComNomeDeArquivoEConsolidador(consolidadorDeCartao.Codigo, nomeArquivo))
                throw new Exception("Arquivo " + nomeArquivo + " ja foi cadastrado para o Consolidador " + consolidadorDeCartao.Codigo + " - " + consolidadorDeCartao.Nome);
        }

        /// <summary>
        /// Returns the batch header as the repository gives it. ObterPorComLinhas also loads the
        /// lines.
        /// </summary>
        public ImportacaoDeMovimentoDeCartao ObterPor(int importacaoDeMovimentoCodigo)
        {
            return _todasImportacaoDeMovimentoDeCartao.ObterPor(importacaoDeMovimentoCodigo);
        }

        public List<ImportacaoDeMovimentoDeCartao> ObterPor(List<int> importacaoDeMovimentoCodigos)
        {
            return _todasImportacaoDeMovimentoDeCartao.ObterPor(importacaoDeMovimentoCodigos);
        }

        /// <summary>
        /// Two reads: the header first, then its lines by the header's Codigo, which replace
        /// whatever Linhas held.
        /// </summary>
        public ImportacaoDeMovimentoDeCartao ObterPorComLinhas(int codigo)
        {
            var importacaoDeMovimentoDeCartao = _todasImportacaoDeMovimentoDeCartao.ObterPor(codigo);
            // Uses the loaded header's Codigo, so a null header from the first read would fail on
            // this line.
            importacaoDeMovimentoDeCartao.Linhas = _todasImportacaoDeMovimentoDeCartaoLinha.ObterPorMovimento(importacaoDeMovimentoDeCartao.Codigo);
            return importacaoDeMovimentoDeCartao;
        }

        /// <summary>
        /// Removes a batch that is not approved, together with its lines, in one transaction.
        /// </summary>
        public void Remover(ImportacaoDeMovimentoDeCartao importacaoDeMovimentoDeCartao)
        {
            using (IControleDeTransacao controleDeTransacao = _controleDeTransacao.Crie())
            {
                try
                {
                    // An approved batch cannot be removed. Lines are removed before the batch, in
                    // the same transaction.
                    if (importacaoDeMovimentoDeCartao.StatusEnum == StatusDoMovimentoDeCartaoEnum.Aprovado)
                        throw new Exception("Remoção não permitida para Arquivo com status [Aprovado]!");

                    // Lines are removed by the batch code before the batch row itself.
                    _todasImportacaoDeMovimentoDeCartaoLinha.Remover(importacaoDeMovimentoDeCartao.Codigo);
                    _todasImportacaoDeMovimentoDeCartao.Remover(importacaoDeMovimentoDeCartao);
                    controleDeTransacao.Complete();
                }
                catch
                {
                    controleDeTransacao.Dispose();
                    throw;
                }
            }
        }

        
        /// <summary>
        /// Approves an Aberto batch: its lines become card movements, then the lines and the batch
        /// are marked Aprovado.
        /// </summary>
        public void Aprovar(ImportacaoDeMovimentoDeCartao importacaoDeMovimento)
        {
            using (IControleDeTransacao controleDeTransacao = _controleDeTransacao.Crie())
            {
                // Any status other than Aberto is refused.
                if (importacaoDeMovimento.StatusEnum != StatusDoMovimentoDeCartaoEnum.Aberto)
                    throw new Exception("O Arquivo já está aprovado!");

                // Movements, line status and batch status are written in one transaction, so
                // approval is all or nothing.
                GeraMovimentoDeCartao(importacaoDeMovimento);

                // GeraMovimentoDeCartao has already replaced importacaoDeMovimento.Linhas. After
                // approval, the object in memory therefore lacks NegociacaoCredito lines.
                importacaoDeMovimento.StatusEnum = StatusDoMovimentoDeCartaoEnum.Aprovado;
                _todasImportacaoDeMovimentoDeCartaoLinha.AtualizarStatusPara(importacaoDeMovimento.Codigo, StatusDoMovimentoDeCartaoEnum.Aprovado);
                _todasImportacaoDeMovimentoDeCartao.Atualizar(importacaoDeMovimento);

                controleDeTransacao.Complete();
            }
        }

        /// <summary>
        /// Reads the lines from storage rather than from memory, builds one movement per line that
        /// is kept, and inserts all of them in one call.
        /// </summary>
        private void GeraMovimentoDeCartao(ImportacaoDeMovimentoDeCartao movimento)
        {            
            // NegociacaoCredito lines are never turned into card movements on approval. They stay
            // in the batch only and are approved with it.
            movimento.Linhas = _todasImportacaoDeMovimentoDeCartaoLinha.ObterPorMovimento(movimento.Codigo)
                .Where(x => x.TipoDeMovimentoEnum != TipoDeMovimentoCartaoEnum.NegociacaoCredito)
                .ToList();
            var listaDeNovosMovimentos = new List<MovimentoDeCartao>();
            // Contract codes may repeat, one per line, and are passed to the contract lookup as
            // they are.
            var contratosDeCarCodigos = movimento.Linhas.Select(l => l.ContratoCodigo).ToArray();
            var contratosDeCartao = _servicoDeContratoDeCartaoDeCredito.ObterPor(contratosDeCarCodigos, false);
            foreach (var linha in movimento.Linhas)
            {
                // Contracts are matched by code among those the service returned.
                var contratoDeCartao = contratosDeCartao.FirstOrDefault(c => c.Codigo == linha.ContratoCodigo);

                // Lines of an inactive contract are skipped. A missing contract (null) is not
                // skipped, so the movement is still created without the contract's options.
                if (contratoDeCartao?.StatusEnum == StatusDoContratoEnum.Inativo)
                    continue;

                // With GerarComprovanteCartao set on the contract, debit sale lines create no
                // movement here.
                if (contratoDeCartao != null && contratoDeCartao.GerarComprovanteCartao && linha.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.VendaDebito) {
                    continue;
                }

                // Local copies let the contract option below change the stored numbers without
                // changing the line.
                var numeroDaAutorizacao = linha.NumeroDaAutorizacao;
                var numeroDoComprovante = linha.NumeroDoComprovante;

                // With RemoverZeroEsquerdaComprovante set, numeric codes lose their leading zeros,
                // for example "000123" becomes "123". Values that do not parse as long are kept as
                // they are.
                if (contratoDeCartao != null && contratoDeCartao.RemoverZeroEsquerdaComprovante)
                {
                    if (long.TryParse(linha.NumeroDaAutorizacao, out var numerazacaoDaAutorizacaoResult))
                    {
                        numeroDaAutorizacao = numerazacaoDaAutorizacaoResult.ToString();
                    }
                    if (long.TryParse(linha.NumeroDoComprovante, out var numeroDoComprovanteResult))
                    {
                        numeroDoComprovante = numeroDoComprovanteResult.ToString();
                    }
                }

                // LiquidacaoNegociacaoCredito is stored as a plain LiquidacaoCredito movement.
                // Reconciliation therefore never sees the negotiation settlement kind.
                var tipoDeMovimento = linha.TipoDeMovimentoEnum == TipoDeMovimentoCartaoEnum.LiquidacaoNegociacaoCredito
                    ? TipoDeMovimentoCartaoEnum.LiquidacaoCredito
                    : linha.TipoDeMovimentoEnum;

                // ImportacaoLinhaId ties the movement to its line. ValidaCancelamentoDeAprovacao
                // finds movements through it. Identificado and Reconhecido start at 0, and an
                // origin of Nenhuma falls back to the batch's type.
                var novoMovimentoDeCartao = new MovimentoDeCartao
                {
                    StatusEnum = StatusDoMovimentoDeCartaoEnum.Aberto,
                    ImportacaoLinhaId = linha.Id,
                    Identificado = Convert.ToInt32(false),
                    Reconhecido = Convert.ToInt32(false),
                    OrigemEnum = linha.OrigemEnum == TipoDeConciliacao.Nenhuma
                        ? movimento.TipoDeConciliacaoEnum
                        : linha.OrigemEnum,
                    TipoDeMovimentoEnum = tipoDeMovimento,
                    ConsolidadorCodigo = movimento.ConsolidadorCodigo,
                    Operadora = linha.Operadora,
                    ContratoCodigo = linha.ContratoCodigo,
                    FilialId = linha.FilialId,
                    DataDoExtrato = movimento.DataDoArquivo,
                    NumeroDoPvFilial = linha.NumeroDoPvFilial,
                    NumeroDoPvAjustado = linha.NumeroDoPvAjustado,
                    NumeroDoResumo = linha.NumeroDoResumo,
                    NumeroResumoAjustado = linha.NumeroResumoAjustado,
                    DataDoResumo = linha.DataDoResumo,
                    DataDoProcessamento = linha.DataDoProcessamento,
                    DataDaTransacao = linha.DataDaTransacao,
                    NumeroDoComprovante = !string.IsNullOrEmpty(numeroDoComprovante)
                        ? numeroDoComprovante
                        : numeroDaAutorizacao,
                    NumeroDaAutorizacao = numeroDaAutorizacao,
                    NumeroDoCartao = linha.NumeroDoCartao,
                    NumeroDeParcelas = linha.NumeroDeParcelas,
                    NumeroDaParcela = linha.NumeroDaParcela,
                    DataDeVencimento = linha.DataDeVencimento,
                    DataDebitoCredito = linha.DataDebitoCredito,
                    ValorDaParcela = linha.ValorDaParcela,
                    StatusDoCredito = linha.StatusDoCredito,
                    Banco = linha.Banco,
                    Agencia = linha.Agencia,
                    ContaCorrente = linha.ContaCorrente,
                    NumeroOrdemDebitoCredito = linha.NumeroOrdemDebitoCredito,
                    MotivoAjuste = linha.MotivoAjuste,
                    Natureza = linha.Natureza,
                    TipoDeAjuste = linha.TipoDeAjuste,
                    TipoDeCaptura = linha.TipoDeCaptura,
                    Bandeira = linha.Bandeira,
                    Produto = linha.Produto,
                    NumeroDoProcesso = linha.NumeroDoProcesso,
                    NumeroDaCarta = linha.NumeroDaCarta,
                    DataDaCarta = linha.DataDaCarta,
                    TipoDeTransacao = linha.TipoDeTransacao,
                    NumeroTid = linha.NumeroTid,
                    NumeroDoPedido = linha.NumeroDoPedido,
                    ValorDaVenda = linha.ValorDaVenda,
                    TaxaDeAdministracao = linha.TaxaDeAdministracao,
                    PercentualTaxaAdministracao = linha.PercentualTaxaAdministracao,
                    TaxaDeAntecipacao = linha.TaxaDeAntecipacao,
                    ValorLiquidoVenda = linha.ValorLiquidoVenda,
                    ValorDoAjuste = linha.ValorDoAjuste,
                    ValorCancelado = linha.ValorCancelado,
                    AgrupadorNaBaixa = linha.AgrupadorNaBaixa,
                    NumeroSerieTerminal = linha.NumeroSerieTerminal,
                    ObservacaoMovimento = linha.Obervacao,
                    TransacaoId = linha.TransacaoId,
                    Projeto = linha.Projeto
                };

                listaDeNovosMovimentos.Add(novoMovimentoDeCartao);
            }

            // All movements of the batch are inserted at once, inside Aprovar's transaction.
            _todosMovimentoDeCartao.Incluir(listaDeNovosMovimentos);
        }

        /// <summary>
        /// Reopens an approved batch: the generated movements are deleted, then the lines and the
        /// batch are set back to Aberto.
        /// </summary>
        public void Cancelar(ImportacaoDeMovimentoDeCartao importacaoDeMovimento)
        {
            using (IControleDeTransacao controleDeTransacao = _controleDeTransacao.Crie())
            {
                // Un-approval deletes the generated movements. It fails as soon as any page holds
                // a Processado movement, and the transaction then rolls back the earlier pages as
                // well.
                ValidaCancelamentoDeAprovacao(importacaoDeMovimento);
                // These steps run only after ValidaCancelamentoDeAprovacao has deleted every page
                // of movements without finding a Processado one.
                importacaoDeMovimento.StatusEnum = StatusDoMovimentoDeCartaoEnum.Aberto;
                _todasImportacaoDeMovimentoDeCartaoLinha.AtualizarStatusPara(importacaoDeMovimento.Codigo, StatusDoMovimentoDeCartaoEnum.Aberto);
                _todasImportacaoDeMovimentoDeCartao.Atualizar(importacaoDeMovimento);
                controleDeTransacao.Complete();
            }
        }

        /// <summary>
        /// Returns the codes that Aberto returned. A web-service run adds one code, and a folder
        /// run adds one per file imported.
        /// </summary>
        public List<int> ImportacaoAutomatica(ConsolidadorDeCartao consolidador, Action<int, int, string> barraProgresso = null)
        {
            var listaDeImportacaoDeMovimentoCodigoCriado = new List<int>();
            // Consolidators with a communication type are read from web services for yesterday
            // only. The others are read from their return folder.
            if ((TipoDeComunicacaoGenerico)consolidador.TipoDeComunicacaoEnum != default(TipoDeComunicacaoGenerico))
            {
                try
                {
                    // Origins are built for Pagamento only, and the same type is passed to Aberto
                    // below.
                    _fabricaDeOrigemDeImportacaoDeCartao.MontaLista(TipoDeConciliacao.Pagamento);
                    // Keys are split at '-' and the first part is compared with the code. For
                    // example, a key "ABC-1" belongs to consolidator "ABC".
                    var listaDeOrigemDeImportacaoDeCartao = _fabricaDeOrigemDeImportacaoDeCartao.OrigensDeImportacaoDeCartao
                        .Where(x => x.Key.Split('-')[0] == consolidador.Codigo)
                        .Select(x => x.Value)
                        .ToList();

                    listaDeOrigemDeImportacaoDeCartao.ForEach(o =>
                    {
                        // Both ends are set to yesterday. A run on the 10th therefore asks each
                        // origin group for the 9th only.
                        o.DataDeOperacaoInicial = DateTime.Today.AddDays(-1).Date;
                        o.DataDeOperacaoFinal = DateTime.Today.AddDays(-1).Date; 
                    });

                    // With no origin for this consolidator, an empty list is returned and no error
                    // is raised.
                    if (!listaDeOrigemDeImportacaoDeCartao.Any()) return listaDeImportacaoDeMovimentoCodigoCriado;

                    // Aberto is given an empty file name, so it reads the origins. It also takes
                    // the consolidator from the first origin's layout.
                    listaDeImportacaoDeMovimentoCodigoCriado.Add(Aberto(string.Empty, TipoDeConciliacao.Pagamento, listaDeOrigemDeImportacaoDeCartao, barraProgresso));
                }
                catch (Exception e)
                {
                    // The message gains an "Erro: " prefix on top of Aberto's own prefix.
                    throw new Exception("Erro: " + e.Message);
                }
            }
            else
            {
                // A folder read needs a return directory. Without one, nothing is read and this
                // exception is thrown.
                if (string.IsNullOrEmpty(consolidador.DiretorioParaRetorno))
                {
                    throw new Exception("Erro: Diretório não configurado para os arquivos de retorno do consolidador [" + consolidador.Codigo + " - " + consolidador.Nome + "]");
                }

                barraProgresso?.Invoke(0, 1, "Buscando os arquivos do diretório [" + consolidador.DiretorioParaRetorno + "]");
                // The files are imported in the order BuscarArquivos returns them, and the array's
                // length is the progress total.
                var listaDeArquivosExistentesNoDiretorio = _servicoDeInfraArquivo.BuscarArquivos(consolidador.DiretorioParaRetorno ?? "");
                int count = 0;

                List<string> listaDeErros = new List<string>();
                foreach (var fileName in listaDeArquivosExistentesNoDiretorio)
                {
                    try
                    {
                        barraProgresso?.Invoke(count, listaDeArquivosExistentesNoDiretorio.Length, "Preparando a importação do arquivo [" + fileName + "]");
                        // No type is passed, so Aberto accepts any layout the file has.
                        var movimentoCodigo = Aberto(fileName, barraProgresso: barraProgresso);
                        listaDeImportacaoDeMovimentoCodigoCriado.Add(movimentoCodigo);
                        // Each file is moved to imported on success and to errors on failure. All
                        // messages are raised together at the end.
                        _servicoDeInfraArquivo.MoverParaImportados(fileName);
                    }
                    catch (Exception e)
                    {
                        // A failed file is moved to the error folder, and the loop continues with
                        // the next file.
                        _servicoDeInfraArquivo.MoverParaErros(fileName);
                        listaDeErros.Add(e.Message);
                    }

                }
                if (listaDeErros.Any())
                {
                    var mensagemDeErros = string.Join("\n", listaDeErros.Select(x => x));
                    throw new Exception(mensagemDeErros);
                }
            }

            return listaDeImportacaoDeMovimentoCodigoCriado;
        }

        /// <summary>
        /// Checks and deletes the movements created from this batch's lines, in pages of line ids.
        /// </summary>
        private void ValidaCancelamentoDeAprovacao(ImportacaoDeMovimentoDeCartao importacaoDeMovimento)
        {
            // Lines are reloaded from storage, and their ids select the matching movements.
            importacaoDeMovimento.Linhas = _todasImportacaoDeMovimentoDeCartaoLinha.ObterPorMovimento(importacaoDeMovimento.Codigo);

            // The array holds the shared filter object, so each page's ids set on that object
            // reach the query.
            var criteriosDeFiltro = new List<IFiltraMovimentoDeCartao>()
            {
                _filtraMovimentoDeCartaoPorImportacaoLinhaId,
            }; 

            // Pegar os dados de 1000 em 1000 linhas para evitar quebra no SQL por excesso de dados no campo IN do SQL 
            int take = 1000;
            int skip = 0;
            // For example, 2300 lines give pages of 1000, 1000 and 300 ids.
            while (skip < importacaoDeMovimento.Linhas.Count)
            {
                var importacaoDeMovimentoDeCartaoLinhasIdsPorPagina = importacaoDeMovimento.Linhas
                    .Skip(skip)
                    .Take(take)
                    .Select(x => x.Id)
                    .ToList();

                // Overwrites the filter's ids. Only the current page's ids are queried.
                _filtraMovimentoDeCartaoPorImportacaoLinhaId.ImportacaoLinhaIds = importacaoDeMovimentoDeCartaoLinhasIdsPorPagina;

                skip += importacaoDeMovimentoDeCartaoLinhasIdsPorPagina.Count;
                // fim do controle por paginação

                var movimentoDeCartao = _todosMovimentoDeCartao.ObterPor(criteriosDeFiltro.ToArray());
                // Processado movements block the un-approval.
                var movimentoDeCartaoConciliado = movimentoDeCartao.Where(x => x.StatusEnum == StatusDoMovimentoDeCartaoEnum.Processado);
                if (movimentoDeCartaoConciliado.Count() > decimal.Zero)
                {
                    throw new Exception("Cancelamento de aprovação não permitida para arquivo com lançamentos concilicados!");
                }

                // Each page's movements are removed before the next page is checked, so the
                // transaction must roll back if a later page fails.
                _todosMovimentoDeCartao.Remover(movimentoDeCartao);
            }
        }


        /// <summary>
        /// Passes the filters to the repository as given.
        /// </summary>
        public List<ImportacaoDeMovimentoDeCartao> ObterPor(params IFiltraImportacaoDeMovimentoDeCartao[] filtros)
        {
            return _todasImportacaoDeMovimentoDeCartao.ObterPor(filtros);
        }

        /// <summary>
        /// Sets the same text on every given line and saves all of them in one update. Aprovar
        /// copies it into the movements, because GeraMovimentoDeCartao reloads the lines from
        /// storage.
        /// </summary>
        public void SalvarObservacaoMovimentoDeCartao(List<ImportacaoDeMovimentoDeCartaoLinha> importacaoDeMovimentoDeCartaoLinhas, string observacao)
        {
            importacaoDeMovimentoDeCartaoLinhas.ForEach(c =>
            {
                c.Obervacao = observacao;
            });

            // No transaction is opened here.
            _todasImportacaoDeMovimentoDeCartaoLinha.Atualizar(importacaoDeMovimentoDeCartaoLinhas);
        }

        /// <summary>
        /// Asks the service for a credentialing token for one contract and stores the new keys on
        /// that contract when the raw key changed.
        /// </summary>
        public string ObterCredenciamento(ContratoDeCartaoDeCredito contratoCartao)
        {
            var consolidadorDeCartao = _todosConsolidadorDeCartao.ObterPor(contratoCartao.ConsolidadorCodigo);
            _conciliacaoCartao.TransacaoDeCartao.Clear();
            _conciliacaoCartao.Operadora = contratoCartao.OperadoraCodigo;
            _conciliacaoCartao.LayoutDeConciliacaoDeCartao = contratoCartao.WsCodigoDoLayout;
            _conciliacaoCartao.TipoDeComunicacao = (TipoDeComunicacaoGenerico)consolidadorDeCartao.TipoDeComunicacao;
            _conciliacaoCartao.TipoDeAutenticacao = (TipoDeAutenticacaoGenerico)consolidadorDeCartao.TipoDeAutenticacaoEnum;
            _conciliacaoCartao.PathArquivo = string.Empty;
            _conciliacaoCartao.WsUrl = contratoCartao.WsUrl;
            _conciliacaoCartao.WsChaveDeAutorizacao = contratoCartao.WsChaveDeAutorizacao;
            _conciliacaoCartao.WsUsuario = contratoCartao.WsUsuario;
            _conciliacaoCartao.WsSenha = contratoCartao.WsSenha;
            // The adquirente id is the contract's operator code, while the import path takes it
            // from the origin's AdquirenteId.
            _conciliacaoCartao.WsAdquirenteId = contratoCartao.OperadoraCodigo;
            _conciliacaoCartao.WsChaveAutorizacaoRawData = contratoCartao.WsChaveAutorizacaoRawData;
            _conciliacaoCartao.WsChaveAutorizacaoEncryptedData = contratoCartao.WsChaveAutorizacaoEncryptedData;
            _conciliacaoCartao.CodigoLoja = contratoCartao.CodigoLoja;
            _conciliacaoCartao.ContratoAdquirente = contratoCartao.NumeroDoContrato;
            // The returned object decides the outcome. Only an AutorizacaoCredenciamentoApi result
            // leads to keys being saved.
            var tokenApiCredenciamento = _conciliacaoCartao.ObterToken();
            // When the token is not an AutorizacaoCredenciamentoApi, its text is returned and
            // nothing is saved.
            if (!(tokenApiCredenciamento is AutorizacaoCredenciamentoApi tokenApi))
                return tokenApiCredenciamento.ToString();

            // The caller's contract object is changed in place with the new token and refresh
            // token.
            contratoCartao.WsChaveAutorizacaoRawData = tokenApi.Token;
            contratoCartao.WsChaveAutorizacaoEncryptedData = tokenApi.TokenAtualizacao;
            // The stored contract is loaded so its raw key can be compared with the new token.
            var contratoConsolidador = _todosOsContratosDeCartaoDeCredito.ObterPor(contratoCartao.Codigo);
            AtualizarChavesContratoCasoNecessario(contratoCartao, contratoConsolidador);
            return "Autorização concedido token: " + tokenApi.Token;
        }
        /// <summary>
        /// Only the raw key is compared. A change in the encrypted key alone is not written.
        /// </summary>
        private void AtualizarChavesContratoCasoNecessario(ContratoDeCartaoDeCredito contratoCartao, ContratoDeCartaoDeCredito contratoCartaoBanco) 
        {
            if (contratoCartaoBanco == null || contratoCartao == null)
                return;
            // Keys are written only when the raw key changed. Either contract being null skips the
            // write.
            if (contratoCartaoBanco.WsChaveAutorizacaoRawData == contratoCartao.WsChaveAutorizacaoRawData)
                return;
            _todosOsContratosDeCartaoDeCredito.AtualizarChavesContrato(contratoCartao);
        }
    }
}
