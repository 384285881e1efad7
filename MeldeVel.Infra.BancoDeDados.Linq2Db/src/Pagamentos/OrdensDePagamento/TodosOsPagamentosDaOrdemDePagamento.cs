/*
 * Persists and reads the payment rows of a payment order in the database of the logged-in company,
 * which every operation takes from IEmpresaLogada.CompanyDb. Incluir is the write path: it turns
 * boletos, transfers between accounts and transfers to clients into PagamentoDaOrdemDePagamento
 * rows, appending them in that order to one shared list that is then inserted in a single call.
 * Each converter clips the payee address fields to the same fixed lengths and normalizes the CEP
 * the same way. For boletos, ObterBancoDoFavorecido then derives the payee bank from the
 * TipoDeBoleto that was just set. Reads filter by one or several order codes, and Remover deletes
 * rows by Codigo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.OrdemDePagamento;
using MeldeVel.Dominio.Pagamentos.TipoDePagamentoBanco;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasEntreConta;
using MeldeVel.Dominio.Pagamentos.Administracoes.TransferenciasParaCliente;
using MeldeVel.Infra.Arquivos.Pagamento.CNAB240;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.OrdensDePagamento
{
    public class TodosOsPagamentosDaOrdemDePagamento : Repositorio<PagamentoDaOrdemDePagamento>, ITodasOsPagamentosDaOrdemDePagamento 
    {
        /// <summary>
        /// Only CompanyDb is read from this, once per call, so each operation targets whichever
        /// company database it names at that moment.
        /// </summary>
        private readonly IEmpresaLogada _empresaLogada;
    
        /// <summary>
        /// Computed once per instance through PrefixoDeTabela. It is applied only by the list
        /// overload of ObterPor; the other operations rely on the base class to resolve the table.
        /// </summary>
        private readonly String _nomeDaTabelaDePagamentoDaOrdemDePagamento =  ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("PagamentosDaOrdemDePagamento");

        /// <summary>
        /// The transaction control goes to the base Repositorio, whose helpers (Executar,
        /// ExecutarComBancoETabela, ObterPor, Incluir) each receive the company database as their
        /// first argument.
        /// </summary>
        public TodosOsPagamentosDaOrdemDePagamento(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        /// <summary>
        /// Registers nothing with the builder, so this repository adds no fluent column
        /// configuration of its own.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {

        }

        /// <summary>
        /// The `new` modifier hides an inherited member with this signature rather than overriding
        /// it, so a call made through a base-typed reference does not reach this version. It
        /// delegates to the inherited predicate overload for the logged-in company.
        /// </summary>
        public new List<PagamentoDaOrdemDePagamento> ObterPor(Int32 codigoDaOrdemDePagamento)
        {
            return ObterPor(_empresaLogada.CompanyDb, p => p.CodigoDaOrdemDePagamento == codigoDaOrdemDePagamento);
        }

        /// <summary>
        /// Returns every row whose CodigoDaOrdemDePagamento is in the given list. The Contains call
        /// on the captured list is translated into an IN filter in the generated SQL.
        /// </summary>
        public List<PagamentoDaOrdemDePagamento> ObterPor(List<Int32> codigosDaOrdensDePagamentos)
        {
                 return Executar(_empresaLogada.CompanyDb, db =>
            {
                // Sets the table name explicitly from the prefixed name instead of taking the
                // default mapped name.
                var query = ObterTabela<PagamentoDaOrdemDePagamento>(db)
                    .TableName(_nomeDaTabelaDePagamentoDaOrdemDePagamento)
                    .Where(pagamentos => codigosDaOrdensDePagamentos.Contains(pagamentos.CodigoDaOrdemDePagamento));

                // ToList runs the query inside the callback, so the results are materialized while
                // Executar still holds the connection.
                return query.ToList();
            });
        }


        /// <summary>
        /// The delete runs against the table mapped for PagamentoDaOrdemDePagamento, matching rows by
        /// Codigo. Ids that match no row are ignored silently.
        /// </summary>
        public void Remover(List<int> pagamentosIds)
        {
            ExecutarComBancoETabela<PagamentoDaOrdemDePagamento>(_empresaLogada.CompanyDb, (sap, table) =>
            {
                // Delete on the filtered query issues one set-based DELETE without loading any
                // entities first.
                table.Where(p => pagamentosIds.Contains(p.Codigo)).Delete();
                // The callback has to return a value; this null result is discarded.
                return null;
            });
        }

        /// <summary>
        /// Each list must be non-null, though any of them may be empty. The rows keep the order
        /// boletos, then transfers between accounts, then transfers to clients, and within each
        /// group the order of the input list. If all three lists are empty, an empty array reaches
        /// the insert. The first converter takes the source list before the destination list, while
        /// the other two take the destination first.
        /// </summary>
        public void Incluir(Int32 codigoDaOrdem, List<Boleto> listaDePrevisoes, List<TransferenciaEntreConta> transferenciaEntreContas, List<TransferenciaParaCliente> transferenciaParaClientes)
        {
            var pagamentosDaOrdem = new List<PagamentoDaOrdemDePagamento>();

            ConvertePrevisaoDePagamentoEmPagamentosDaOrdemDePagamento(codigoDaOrdem, listaDePrevisoes, pagamentosDaOrdem);
            ConverteTransferenciaEntreContasEmPagamentosDaOrdemDePagamento(codigoDaOrdem, pagamentosDaOrdem, transferenciaEntreContas);
            ConverteTransferenciaParaClienteEmPagamentosDaOrdemDePagamento(codigoDaOrdem, pagamentosDaOrdem, transferenciaParaClientes);

            // All rows go to the base insert in one call, tagged with the same codigoDaOrdem.
            Incluir(_empresaLogada.CompanyDb, pagamentosDaOrdem.ToArray());
        }

        


        /// <summary>
        /// Maps each transfer to a client onto a row. Unlike the other converters, it forces
        /// TipoMeioPagamentoEnum to Transferencia and gives TipoDePagamentoBanco a default. Because
        /// it reads no instance state, it could be static like the boleto converter.
        /// </summary>
        private void ConverteTransferenciaParaClienteEmPagamentosDaOrdemDePagamento(Int32 codigoDaOrdem, List<PagamentoDaOrdemDePagamento> pagamentosDaOrdem, List<TransferenciaParaCliente> transferenciaParaClientes)
        {
            foreach (var transferenciaParaCliente in transferenciaParaClientes)
            {
                // Address fields are clipped to their column limits: 50 characters for street type
                // and number, 150 for street, complement, district and city, and 2 for UF. A null
                // field stays null, because null?.Length > 50 evaluates to false and the original
                // null is kept.
                var tipoLogradouro = transferenciaParaCliente.FavorecidoEnderecoTipoLogradouro?.Length > 50
                    ? transferenciaParaCliente.FavorecidoEnderecoTipoLogradouro?.Substring(0, 50)
                    : transferenciaParaCliente.FavorecidoEnderecoTipoLogradouro;

                var logradouro = transferenciaParaCliente.FavorecidoEnderecoLogradouro?.Length > 150
                    ? transferenciaParaCliente.FavorecidoEnderecoLogradouro?.Substring(0, 150)
                    : transferenciaParaCliente.FavorecidoEnderecoLogradouro;

                var complemento = transferenciaParaCliente.FavorecidoEnderecoComplemento?.Length > 150
                    ? transferenciaParaCliente.FavorecidoEnderecoComplemento?.Substring(0, 150)
                    : transferenciaParaCliente.FavorecidoEnderecoComplemento;

                var numero = transferenciaParaCliente.FavorecidoEnderecoNumero?.Length > 50
                    ? transferenciaParaCliente.FavorecidoEnderecoNumero?.Substring(0, 50)
                    : transferenciaParaCliente.FavorecidoEnderecoNumero;

                var bairro = transferenciaParaCliente.FavorecidoEnderecoBairro?.Length > 150
                    ? transferenciaParaCliente.FavorecidoEnderecoBairro?.Substring(0, 150)
                    : transferenciaParaCliente.FavorecidoEnderecoBairro;

                // The null-conditional chain leaves a null CEP as null. Otherwise the value is
                // trimmed, passed through RemoveCharacter with the set ",.-/", then forced to
                // exactly 8 characters: a 5-character result "12345" becomes "00012345", a
                // 9-character one keeps its first 8, and a blank value becomes "00000000".
                var cep = transferenciaParaCliente.FavorecidoEnderecoCep?.Trim().RemoveCharacter(",.-/", "")
                    .PadLeft(8, '0').Substring(0, 8);

                var municipio = transferenciaParaCliente.FavorecidoEnderecoMunicipio?.Length > 150
                    ? transferenciaParaCliente.FavorecidoEnderecoMunicipio?.Substring(0, 150)
                    : transferenciaParaCliente.FavorecidoEnderecoMunicipio;

                var uf = transferenciaParaCliente.FavorecidoEnderecoUf?.Length > 2
                    ? transferenciaParaCliente.FavorecidoEnderecoUf?.Substring(0, 2)
                    : transferenciaParaCliente.FavorecidoEnderecoUf;
                
                
                // DataDePagamento falls back to DataTransferencia when DataDoPagamento is null,
                // and the foreign-currency total repeats ValorDaTransferencia. TipoDeBoleto is
                // fixed to NaoDefinido and SegmentoDoBoleto to Nenhum. A TipoDePagamentoBanco of 0
                // or less, say 0, is replaced by TEDDOC converted with To<Int32>, while any
                // positive value is kept.
                var pagamentoDaOrdemDePagamento = new PagamentoDaOrdemDePagamento()
                {
                    CodigoDaOrdemDePagamento = codigoDaOrdem,
                    NrTransferencia = transferenciaParaCliente.NrTransferencia,
                    TecId = transferenciaParaCliente.Id,
                    DataDeVencimento = transferenciaParaCliente.DataTransferencia,
                    DataDePagamento = transferenciaParaCliente.DataDoPagamento ?? transferenciaParaCliente.DataTransferencia,
                    TotalDoPagamento = transferenciaParaCliente.ValorDaTransferencia,
                    TotalPagamentoMoedaEstrangeira = transferenciaParaCliente.ValorDaTransferencia,
                    ValorPorExtenso = transferenciaParaCliente.ValorPorExtenso,
                    SacadoBancoCodigo = transferenciaParaCliente.SacadoBancoCodigo,
                    SacadoBancoNome = transferenciaParaCliente.SacadoBancoNome,
                    SacadoBancoConta = transferenciaParaCliente.SacadoBancoConta,
                    SacadoBancoAgencia = transferenciaParaCliente.SacadoBancoAgencia,
                    SacadoBancoPais = transferenciaParaCliente.SacadoBancoPais,
                    TipoTransferencia = Convert.ToInt16(transferenciaParaCliente.TipoDeTransfrencia),
                    TipoMeioPagamentoEnum = TiposDeMeioPagamento.Transferencia,
                    NumeroDoContrato = transferenciaParaCliente.ContratoOrigem,
                    Finalidade = transferenciaParaCliente.Finalidade,
                    TipoDeBoleto = Convert.ToInt16((Int32) EnumTipoDeBoleto.NaoDefinido),
                    FavorecidoBanco = Convert.ToInt32(transferenciaParaCliente.FavorecidoBanco),
                    FavorecidoAgencia = transferenciaParaCliente.FavorecidoAgencia,
                    FavorecidoConta = transferenciaParaCliente.FavorecidoConta,
                    FormaDePagamentoBanco = transferenciaParaCliente.FormaDePagamentoBanco,
                    SegmentoDoBoleto = Convert.ToInt32(TipoSegmentoDeBoletoEnum.Nenhum),
                    FavorecidoTipoInscricao = transferenciaParaCliente.FavorecidoTipoInscricao,
                    FavorecidoInscricao = transferenciaParaCliente.FavorecidoInscricao,
                    FavorecidoNome = transferenciaParaCliente.FavorecidoNome,
                    FavorecidoEnderecoTipoLogradouro = tipoLogradouro,
                    FavorecidoEnderecoLogradouro = logradouro,
                    FavorecidoEnderecoComplemento = complemento,
                    FavorecidoEnderecoNumero = numero,
                    FavorecidoEnderecoBairro = bairro,
                    FavorecidoEnderecoCep = cep,
                    FavorecidoEnderecoMunicipio = municipio,
                    FavorecidoEnderecoUf = uf,
                    CodigoDoParceiro = transferenciaParaCliente.CodigoCliente,
                    NomeDoParceiro = transferenciaParaCliente.NomeCliente,
                    TipoDePagamentoBanco = (transferenciaParaCliente.TipoDePagamentoBanco >0) ? transferenciaParaCliente.TipoDePagamentoBanco : TipoDePagamentoBancoEnum.TEDDOC.To<Int32>(),
                    NossoNumeroBanco = transferenciaParaCliente.NossoNumeroBanco,
                    Usuario = transferenciaParaCliente.Usuario,
                    ChavePix = transferenciaParaCliente.ChavePix,
                    TipoChavePix = transferenciaParaCliente.TipoChavePix,
                    TxIdPix = transferenciaParaCliente.TxIdPix
                };

                pagamentosDaOrdem.Add(pagamentoDaOrdemDePagamento);
            }
        }

        /// <summary>
        /// Maps each boleto (payment forecast) onto a row. The object initializer copies most
        /// fields, then later steps add the payee bank, the clipped address, the reference date,
        /// amounts, optional third-party data and a second set of fields. Those later steps depend
        /// on values set in the initializer.
        /// </summary>
        private static void ConvertePrevisaoDePagamentoEmPagamentosDaOrdemDePagamento(Int32 codigoDaOrdem, List<Boleto> listaDePrevisoes, List<PagamentoDaOrdemDePagamento> pagamentosDaOrdem)
        {
            foreach (var previsaoDePagamento in listaDePrevisoes)
            {
                // DataDeVencimento uses DueDate when DataVencimento is DateTime.MinValue, which is
                // treated as unset. Endereco is clipped to 254 characters, and a null becomes "".
                // A null TipoBoleto parses as "0"; a non-numeric string makes Convert.ToInt32
                // throw FormatException.
                var pagamentoDaOrdemDePagamento = new PagamentoDaOrdemDePagamento
                {
                    CodigoDaOrdemDePagamento = codigoDaOrdem,
                    ChaveBoleto = previsaoDePagamento.BoeKey,
                    NumeroBoleto = previsaoDePagamento.BoeNum,
                    CodigoDoParceiro = previsaoDePagamento.CardCode,
                    NomeDoParceiro = previsaoDePagamento.CardName,
                    DataDeVencimento = previsaoDePagamento.DataVencimento == DateTime.MinValue ? previsaoDePagamento.DueDate : previsaoDePagamento.DataVencimento,
                    DataDePagamento = previsaoDePagamento.DueDate,
                    NumeroPagamento = previsaoDePagamento.PmntNum,
                    TotalDoPagamento = previsaoDePagamento.BoeSum,
                    TotalPagamentoMoedaEstrangeira = previsaoDePagamento.BoeSumSC,
                    ValorPorExtenso = previsaoDePagamento.TotalWords,
                    UsuarioAssinado = previsaoDePagamento.Signature,
                    Endereco = previsaoDePagamento.Address?.Length > 254 ? previsaoDePagamento.Address?.Substring(0, 254) : (previsaoDePagamento.Address ?? ""),
                    Origem = previsaoDePagamento.DataSource,
                    SacadoBancoCodigo = previsaoDePagamento.BPBankCod,
                    SacadoBancoNome = previsaoDePagamento.BPBankNam,
                    SacadoBancoConta = previsaoDePagamento.BPBankAct,
                    SacadoBancoAgencia = previsaoDePagamento.BPBankBrnc,
                    SacadoBancoPais = previsaoDePagamento.BPBankCtr,
                    Observacoes = previsaoDePagamento.Comments ?? "",
                    CodigoFormaDePagamento = previsaoDePagamento.PayMethCod,
                    NomeFormaDePagamento = previsaoDePagamento.PymMethNam,
                    TipoMeioPagamento = previsaoDePagamento.TipoMeioPagamento,
                    TipoTransferencia = Convert.ToInt16(previsaoDePagamento.TipoTransf),
                    CodigoDeBarras = previsaoDePagamento.CodigoBarras,
                    LinhaDigitavel = previsaoDePagamento.LinhaDigitavel,
                    NumeroDoContrato = previsaoDePagamento.CodigoDoContrato,
                    Finalidade = previsaoDePagamento.Finalidade,
                    TipoDeBoleto = (Int16)Convert.ToInt32(previsaoDePagamento.TipoBoleto ?? "0"),
                    FavorecidoTipoConta = previsaoDePagamento.TipoContaFornecedor,
                    FavorecidoAgencia = previsaoDePagamento.NumeroDaAgencia,
                    FavorecidoConta = previsaoDePagamento.NumeroDaConta,
                    FormaDePagamentoBanco = previsaoDePagamento.FormaDePagamentoBanco,
                    SegmentoDoBoleto = previsaoDePagamento.SegmentoDoBoleto,
                    CodigoDaReceita = previsaoDePagamento.CodigoDaReceita,
                    TipoIdentificacaoContribuite = previsaoDePagamento.TipoIdentificacaoContribuite,
                    DividaAtivaEtiqueta = previsaoDePagamento.DividaAtivaEtiqueta,
                    NumeroParcelaNotificacao = previsaoDePagamento.NumeroParcelaNotificacao,
                    IdentificadorFgts = previsaoDePagamento.IdentificadorFgts,
                    FavorecidoNome = previsaoDePagamento.CardName,
                    FavorecidoTipoInscricao = previsaoDePagamento.FavorecidoTipoInscricao,
                    FavorecidoInscricao = previsaoDePagamento.FavorecidoInscricao,
                    TipoChavePix = previsaoDePagamento.TipoChavePix,
                    ChavePix = previsaoDePagamento.ChavePix,
                    LinkUrlPix = previsaoDePagamento.LinkUrlPix,
                    TxIdPix = previsaoDePagamento.TxIdPix,
                    NossoNumeroBanco = previsaoDePagamento.NossoNumeroBanco,
                    PermitirRiscoSacado = previsaoDePagamento.PermitirRiscoSacado,
                    NumeroDaNota = previsaoDePagamento.NumeroDaNota,
                    SerieStr = previsaoDePagamento.SerieStr,
                    Usuario = previsaoDePagamento.Usuario,
                    Moeda = previsaoDePagamento.Moeda,
                    TotalMoedaEstrangeira = previsaoDePagamento.TotalMoedaEstrangeira
                };

                // This has to run after the initializer, because it switches on the TipoDeBoleto
                // assigned there.
                ObterBancoDoFavorecido(pagamentoDaOrdemDePagamento, previsaoDePagamento);

                // The address clipping and CEP normalization follow the same rules as in the
                // transfer converters, but here they are assigned to the already-built row.
                var tipoLogradouro = previsaoDePagamento.FavorecidoEnderecoTipoLogradouro?.Length > 50
                    ? previsaoDePagamento.FavorecidoEnderecoTipoLogradouro?.Substring(0, 50)
                    : previsaoDePagamento.FavorecidoEnderecoTipoLogradouro;
                pagamentoDaOrdemDePagamento.FavorecidoEnderecoTipoLogradouro = tipoLogradouro;

                var logradouro = previsaoDePagamento.FavorecidoEnderecoLogradouro?.Length > 150
                    ? previsaoDePagamento.FavorecidoEnderecoLogradouro?.Substring(0, 150)
                    : previsaoDePagamento.FavorecidoEnderecoLogradouro;
                pagamentoDaOrdemDePagamento.FavorecidoEnderecoLogradouro = logradouro;

                var complemento = previsaoDePagamento.FavorecidoEnderecoComplemento?.Length > 150
                    ? previsaoDePagamento.FavorecidoEnderecoComplemento?.Substring(0, 150)
                    : previsaoDePagamento.FavorecidoEnderecoComplemento;
                pagamentoDaOrdemDePagamento.FavorecidoEnderecoComplemento = complemento;

                var numero = previsaoDePagamento.FavorecidoEnderecoNumero?.Length > 50
                    ? previsaoDePagamento.FavorecidoEnderecoNumero?.Substring(0, 50)
                    : previsaoDePagamento.FavorecidoEnderecoNumero;
                pagamentoDaOrdemDePagamento.FavorecidoEnderecoNumero = numero;

                var bairro = previsaoDePagamento.FavorecidoEnderecoBairro?.Length > 150
                    ? previsaoDePagamento.FavorecidoEnderecoBairro?.Substring(0, 150)
                    : previsaoDePagamento.FavorecidoEnderecoBairro;
                pagamentoDaOrdemDePagamento.FavorecidoEnderecoBairro = bairro;

                var cep = previsaoDePagamento.FavorecidoEnderecoCep?.Trim().RemoveCharacter(",.-/", "")
                    .PadLeft(8, '0').Substring(0, 8);
                pagamentoDaOrdemDePagamento.FavorecidoEnderecoCep = cep;

                var municipio = previsaoDePagamento.FavorecidoEnderecoMunicipio?.Length > 150
                    ? previsaoDePagamento.FavorecidoEnderecoMunicipio?.Substring(0, 150)
                    : previsaoDePagamento.FavorecidoEnderecoMunicipio;
                pagamentoDaOrdemDePagamento.FavorecidoEnderecoMunicipio = municipio;

                var uf = previsaoDePagamento.FavorecidoEnderecoUf?.Length > 2
                    ? previsaoDePagamento.FavorecidoEnderecoUf?.Substring(0, 2)
                    : previsaoDePagamento.FavorecidoEnderecoUf;
                pagamentoDaOrdemDePagamento.FavorecidoEnderecoUf = uf;

                // Copied as is, with no TEDDOC default, unlike the transfer-to-client path.
                pagamentoDaOrdemDePagamento.TipoDePagamentoBanco =
                    previsaoDePagamento.TipoDePagamentoBanco;

                // A DateTime.MinValue source is treated as absent, and then DataReferencia keeps
                // the entity's default.
                if (previsaoDePagamento.DataReferencia != DateTime.MinValue)
                    pagamentoDaOrdemDePagamento.DataReferencia = previsaoDePagamento.DataReferencia;

                // Runs after the step above, so DataReferenciaNota wins whenever it is set and
                // either PermitirRiscoSacado is true or BPBankCod equals the literal "376".
                if (previsaoDePagamento.DataReferenciaNota != DateTime.MinValue &&
                    (previsaoDePagamento.PermitirRiscoSacado || previsaoDePagamento.BPBankCod == "376"))
                        pagamentoDaOrdemDePagamento.DataReferencia = previsaoDePagamento.DataReferenciaNota;

                pagamentoDaOrdemDePagamento.NumeroDoDocumento = previsaoDePagamento.NumeroDoDocumento;
                pagamentoDaOrdemDePagamento.ValorPrincipal = previsaoDePagamento.ValorPrincipal;
                pagamentoDaOrdemDePagamento.ValorMulta = previsaoDePagamento.ValorDeMulta;
                pagamentoDaOrdemDePagamento.ValorJuros = previsaoDePagamento.ValorDeJuros;
                pagamentoDaOrdemDePagamento.ValorOutraEntidade = previsaoDePagamento.ValorOutraEntidade;

                // The three third-party fields are copied only when InscricaoTerceiro is
                // non-empty. Otherwise all three keep the entity defaults, even if the source has
                // a type or a name.
                if (!string.IsNullOrEmpty(previsaoDePagamento.InscricaoTerceiro))
                {
                    pagamentoDaOrdemDePagamento.InscricaoTerceiro = previsaoDePagamento.InscricaoTerceiro;
                    pagamentoDaOrdemDePagamento.TipoInscricaoTerceiro = previsaoDePagamento.TipoInscricaoTerceiro;
                    pagamentoDaOrdemDePagamento.NomeDoTerceiro = previsaoDePagamento.NomeDoTerceiro;
                }

                // This replaces the Comments value (or "") assigned in the initializer, so
                // Observacao is stored even when it is null.
                pagamentoDaOrdemDePagamento.Observacoes = previsaoDePagamento.Observacao;
                pagamentoDaOrdemDePagamento.CnpjContribuinte = previsaoDePagamento.CnpjContribuinte;
                pagamentoDaOrdemDePagamento.IdentificacaoJudicial = previsaoDePagamento.IdentificacaoJudicial;
                pagamentoDaOrdemDePagamento.IdentificadorTedJudicial = previsaoDePagamento.IdentificadorTedJudicial;
                pagamentoDaOrdemDePagamento.Operacao = previsaoDePagamento.Operacao;
                pagamentoDaOrdemDePagamento.NumeroDaFatura = previsaoDePagamento.NumeroDaFatura;

                pagamentosDaOrdem.Add(pagamentoDaOrdemDePagamento);
            }
        }

  

        /// <summary>
        /// Maps each transfer between accounts onto a row. Both dates come from DataTransferencia,
        /// with no fallback. Only this path sets ContratoDestino and FilialDestinoCodigo.
        /// TipoMeioPagamento comes from MeioDePagamento, and TipoDePagamentoBanco is copied with no
        /// default.
        /// </summary>
        private void ConverteTransferenciaEntreContasEmPagamentosDaOrdemDePagamento(Int32 codigoDaOrdem, List<PagamentoDaOrdemDePagamento> pagamentosDaOrdem, List<TransferenciaEntreConta> transferenciasEntreContas)
        {
            foreach (var transferenciaEntreConta in transferenciasEntreContas)
            {
                // The address clipping and CEP normalization are the same as in the
                // transfer-to-client converter.
                var tipoLogradouro = transferenciaEntreConta.FavorecidoEnderecoTipoLogradouro?.Length > 50
                    ? transferenciaEntreConta.FavorecidoEnderecoTipoLogradouro?.Substring(0, 50)
                    : transferenciaEntreConta.FavorecidoEnderecoTipoLogradouro;

                var logradouro = transferenciaEntreConta.FavorecidoEnderecoLogradouro?.Length > 150
                    ? transferenciaEntreConta.FavorecidoEnderecoLogradouro?.Substring(0, 150)
                    : transferenciaEntreConta.FavorecidoEnderecoLogradouro;

                var complemento = transferenciaEntreConta.FavorecidoEnderecoComplemento?.Length > 150
                    ? transferenciaEntreConta.FavorecidoEnderecoComplemento?.Substring(0, 150)
                    : transferenciaEntreConta.FavorecidoEnderecoComplemento;

                var numero = transferenciaEntreConta.FavorecidoEnderecoNumero?.Length > 50
                    ? transferenciaEntreConta.FavorecidoEnderecoNumero?.Substring(0, 50)
                    : transferenciaEntreConta.FavorecidoEnderecoNumero;

                var bairro = transferenciaEntreConta.FavorecidoEnderecoBairro?.Length > 150
                    ? transferenciaEntreConta.FavorecidoEnderecoBairro?.Substring(0, 150)
                    : transferenciaEntreConta.FavorecidoEnderecoBairro;

                var cep = transferenciaEntreConta.FavorecidoEnderecoCep?.Trim().RemoveCharacter(",.-/", "")
                    .PadLeft(8, '0').Substring(0, 8);

                var municipio = transferenciaEntreConta.FavorecidoEnderecoMunicipio?.Length > 150
                    ? transferenciaEntreConta.FavorecidoEnderecoMunicipio?.Substring(0, 150)
                    : transferenciaEntreConta.FavorecidoEnderecoMunicipio;

                var uf = transferenciaEntreConta.FavorecidoEnderecoUf?.Length > 2
                    ? transferenciaEntreConta.FavorecidoEnderecoUf?.Substring(0, 2)
                    : transferenciaEntreConta.FavorecidoEnderecoUf;
                
                
                var pagamentoDaOrdemDePagamento = new PagamentoDaOrdemDePagamento()
                {
                    CodigoDaOrdemDePagamento = codigoDaOrdem,
                    ContratoDestino = transferenciaEntreConta.ContratoDestino,
                    NrTransferencia = transferenciaEntreConta.NrTransferencia,
                    TecId = transferenciaEntreConta.Id,
                    DataDeVencimento = transferenciaEntreConta.DataTransferencia,
                    DataDePagamento = transferenciaEntreConta.DataTransferencia,
                    TotalDoPagamento = transferenciaEntreConta.ValorDaTransferencia,
                    TotalPagamentoMoedaEstrangeira = transferenciaEntreConta.ValorDaTransferencia,
                    ValorPorExtenso = transferenciaEntreConta.ValorPorExtenso,
                    SacadoBancoCodigo = transferenciaEntreConta.SacadoBancoCodigo,
                    SacadoBancoNome = transferenciaEntreConta.SacadoBancoNome,
                    SacadoBancoConta = transferenciaEntreConta.SacadoBancoConta,
                    SacadoBancoAgencia = transferenciaEntreConta.SacadoBancoAgencia,
                    SacadoBancoPais = transferenciaEntreConta.SacadoBancoPais,
                    TipoMeioPagamento = transferenciaEntreConta.MeioDePagamento,
                    TipoTransferencia = Convert.ToInt16(transferenciaEntreConta.TipoDeTransfrencia),
                    NumeroDoContrato = transferenciaEntreConta.ContratoOrigem,
                    Finalidade = transferenciaEntreConta.Finalidade,
                    TipoDeBoleto = Convert.ToInt16((int)EnumTipoDeBoleto.NaoDefinido),
                    FavorecidoBanco = Convert.ToInt32(transferenciaEntreConta.FavorecidoBanco),
                    FavorecidoAgencia = transferenciaEntreConta.FavorecidoAgencia,
                    FavorecidoConta = transferenciaEntreConta.FavorecidoConta,
                    FilialDestinoCodigo = transferenciaEntreConta.FilialDestinoCodigo,
                    FormaDePagamentoBanco = transferenciaEntreConta.FormaDePagamentoBanco,
                    SegmentoDoBoleto = Convert.ToInt32(TipoSegmentoDeBoletoEnum.Nenhum),
                    FavorecidoTipoInscricao = transferenciaEntreConta.FavorecidoTipoInscricao,
                    FavorecidoInscricao = transferenciaEntreConta.FavorecidoInscricao,
                    FavorecidoNome = transferenciaEntreConta.FavorecidoNome,
                    FavorecidoEnderecoTipoLogradouro = tipoLogradouro,
                    FavorecidoEnderecoLogradouro = logradouro,
                    FavorecidoEnderecoComplemento = complemento,
                    FavorecidoEnderecoNumero = numero,
                    FavorecidoEnderecoBairro = bairro,
                    FavorecidoEnderecoCep = cep,
                    FavorecidoEnderecoMunicipio = municipio,
                    FavorecidoEnderecoUf = uf,
                    NossoNumeroBanco = transferenciaEntreConta.NossoNumeroBanco,
                    Usuario = transferenciaEntreConta.Usuario,
                    TipoDePagamentoBanco = transferenciaEntreConta.TipoDePagamentoBanco,
                    Operacao = transferenciaEntreConta.Operacao
                };

                pagamentosDaOrdem.Add(pagamentoDaOrdemDePagamento);
            }
        }

        /// <summary>
        /// Sets FavorecidoBanco according to the TipoDeBoleto already on the row, cast to
        /// TiposDeMeioDePagamentoBoleto. A value that matches no case leaves FavorecidoBanco
        /// untouched; the boleto initializer does not set it, so it stays at the entity default.
        /// </summary>
        private static void ObterBancoDoFavorecido(PagamentoDaOrdemDePagamento pagamentoDaOrdemDePagamento,
            Boleto previsaoDePagamento)
        {
            switch ((TiposDeMeioDePagamentoBoleto) pagamentoDaOrdemDePagamento.TipoDeBoleto)
            {
                case (TiposDeMeioDePagamentoBoleto.Boleto):
                case (TiposDeMeioDePagamentoBoleto.Arrecadacao):
                // For boleto and collection types, the bank is the first three characters of
                // CodigoBarras when the barcode is non-blank, otherwise the trimmed CodigoBanco.
                // For example, a barcode starting "123" gives 123, and a missing barcode with no
                // CodigoBanco gives 0.
                var bancoBoleto = !string.IsNullOrEmpty(previsaoDePagamento.CodigoBarras?.Trim()) ?
                    previsaoDePagamento.CodigoBarras?.Substring(0, 3) :
                    previsaoDePagamento.CodigoBanco?.Trim();
                if (string.IsNullOrEmpty(bancoBoleto))
                {
                    bancoBoleto = "0";
                }
                // Convert.ToInt32 throws FormatException if the selected text is not numeric.
                pagamentoDaOrdemDePagamento.FavorecidoBanco = Convert.ToInt32(bancoBoleto);
                break;
                // Collection slips (guias) always get bank 0.
                case (TiposDeMeioDePagamentoBoleto.GuiaDeRecolhimento):
                    pagamentoDaOrdemDePagamento.FavorecidoBanco = 0;
                    break;
                case (TiposDeMeioDePagamentoBoleto.Transferencia):
                    // A blank CodigoBanco becomes "0". TryParse then turns any non-numeric value
                    // into 0 instead of throwing, so "AB" gives 0 and "12" gives 12.
                    var bancoTransferencia = string.IsNullOrEmpty(previsaoDePagamento?.CodigoBanco?.Trim()) ? "0" : previsaoDePagamento?.CodigoBanco?.Trim();
                    
                    pagamentoDaOrdemDePagamento.FavorecidoBanco = int.TryParse(bancoTransferencia, out _) ? Convert.ToInt32(bancoTransferencia) : 0;
                    break;
            }
        }
    }
}
