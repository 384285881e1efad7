/*
 * Builds cheque payment records from a manual payment, turns a parcel's fields into values for a
 * journal remark template, and loads bank slips (boletos). Each slip lookup reads either from the
 * payment repository, converting payments into slips, or from the slip repository, depending on
 * NaoUtilizarFuncionalidadeBoletosSap. Each lookup also attaches the latest occurrence to every
 * slip. The filtered lookup additionally fills display "combo" texts and, when data ownership is
 * enabled and the user is not master, drops slips owned by others. ObterCampos feeds
 * ObterCamposDaParcelaEValor, which in turn feeds ObterObservacaoDiario.
 */
using FluentValidation;
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos.Filtros;
using MeldeVel.Dominio.Pagamentos.Administracoes.Filtros;
using MeldeVel.Dominio.Pagamentos.Administracoes.Ocorrencias;
using MeldeVel.Dominio.Pagamentos.Administracoes.PagamentosManual;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Dominio.Sbo.ItensDeFormulario;
using MeldeVel.Dominio.Sbo.PropriedadeDados;
using MeldeVel.Dominio.Sbo.Usuarios;
using MeldeVel.Dominio.Templates;
using MeldeVel.Infra.Tipos.Extensoes;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
    public partial class ServicoDePagamento : IServicoDePagamento
    {
        public List<PagamentoManualCheque> GerarPagamentosChequeDe(PagamentoManual pagamentoManual)
        {
            // These flags are set before ValidateAndThrow so the validator judges the payment as a
            // cheque generation; invalid input throws here and no cheques are built.
            pagamentoManual.EhGeracaoDeCheques = true;
            pagamentoManual.TipoDePagamentoManualEnum = TipoDePagamentoManualEnum.Cheque;
            _validatorPagamentoManual.ValidateAndThrow(pagamentoManual);

            var pagamentoCheque = new List<PagamentoManualCheque>();
            var numeroCheque = pagamentoManual.NumeroInicialCheque;

            // A single-payment setting yields one cheque for the whole total with no parcel
            // references; otherwise each parcel gets its own cheque.
            if (pagamentoManual.PagamentoUnicoParaBanco)
            {
                // Agency and account keep only the text before the first hyphen, so "1234-5"
                // becomes "1234"; a value without a hyphen is kept whole.
                pagamentoCheque.Add(new PagamentoManualCheque()
                {
                    Agencia = pagamentoManual.ContaCorrenteCheque.NumeroDaAgencia.Split('-')[0],
                    Banco = pagamentoManual.ContaCorrenteCheque.CodigoDoBanco,
                    ContaContabil = pagamentoManual.ContaCorrenteCheque.ContaContabil,
                    ContaCorrente = pagamentoManual.ContaCorrenteCheque.NumeroDaConta.Split('-')[0],
                    DataVencimento = pagamentoManual.DataPagamento,
                    Valor = pagamentoManual.TotalDoPagamento,
                    Pais = pagamentoManual.ContaCorrenteCheque.CodigoDoPais,
                    NumeroDoCheque = numeroCheque,
                });
            }
            else
            {
                // Cheque numbers run consecutively from the initial number: starting at 100 with
                // three parcels gives 100, 101 and 102. An empty parcel list returns an empty
                // result.
                foreach (var parcela in pagamentoManual.Parcelas)
                {
                    pagamentoCheque.Add(new PagamentoManualCheque()
                    {
                        DocumentoId = parcela.NumeroInterno,
                        TipoDocumentoId = parcela.CodigoDoTipoDeDocumento,
                        ParcelaId = parcela.NumeroDaParcela,
                        Agencia = pagamentoManual.ContaCorrenteCheque.NumeroDaAgencia.Split('-')[0],
                        Banco = pagamentoManual.ContaCorrenteCheque.CodigoDoBanco,
                        ContaContabil = pagamentoManual.ContaCorrenteCheque.ContaContabil,
                        ContaCorrente = pagamentoManual.ContaCorrenteCheque.NumeroDaConta.Split('-')[0],
                        DataVencimento = pagamentoManual.DataPagamento,
                        Valor = parcela.TotalDoPagamento,
                        Pais = pagamentoManual.ContaCorrenteCheque.CodigoDoPais,
                        NumeroDoCheque = numeroCheque,
                    });

                    numeroCheque++;
                }
            }

            return pagamentoCheque;
        }

        /// <summary>
        /// Returns the listed parcel properties mapped to their current values, with NumeroNota
        /// always added last using the value chosen below.
        /// </summary>
        public Dictionary<string, object> ObterCamposDaParcelaEValor(Parcela parcela)
        {
            var campos = ObterCampos(parcela);
            var retorno = new Dictionary<string, object>();

            // NumeroNota is skipped here because it is added after the loop; adding it in the loop
            // too would make that later Add throw on a duplicate key.
            foreach (var item in campos.Where(c => c.Key != "NumeroNota"))
            {
                var prop = parcela.GetType().GetProperty(item.Key);
                if (prop != null && !retorno.ContainsKey(prop.Name))
                    retorno.Add(item.Key, prop.GetValue(parcela));
            };

            // For manual accounting payment entries the manual number stands in as the note
            // number; every other document type uses NumeroNota.
            var numeroNota = parcela.TipoDeDocumento == TiposDeDocumentosDaParcelaEnum.LancamentoContabilManualDePagamento ? parcela.NumeroManual : parcela.NumeroNota;
            retorno.Add("NumeroNota", numeroNota);

            return retorno;
        }

        private string ObterObservacaoDiario(Parcela parcela, string template)
        {
            var campos = ObterCamposDaParcelaEValor(parcela);
            // A null template is treated as an empty string, so the template service always
            // receives a string.
            var observacao = _todasAsTemplateDeString.ObterTemplateDaString(campos, template?.Trim() ?? string.Empty);
            // The remark is capped at 250 characters on version 10 or above, and at
            // MaximoHistSap09 otherwise.
            int tamanhoMaximo = (_todosSboVersion.EhSap10OuSuperior()) ? 250 : MaximoHistSap09;

            return observacao?.Trim().MaxLength(tamanhoMaximo);
        }

        private List<KeyValuePair<string, string>> ObterCampos(Parcela parcela)
        {
            // A null parcel is replaced by a new one, since only the property names are needed to
            // build the result.
            if (parcela == null)
                parcela = new Parcela();

            var camposAdicionar = new List<string>
            {
                nameof(Parcela.CodigoFornecedor),
                nameof(Parcela.NomeFornecedor),
                nameof(Parcela.NumeroNota),
                nameof(Parcela.NumeroManual),
                nameof(Parcela.Projeto),
                nameof(Parcela.Filial),
            };

            // GetType reads the runtime type, so properties are matched by name even on a derived
            // parcel.
            var props = parcela.GetType().GetProperties();

            // Each pair holds the property name as both key and value; only those of the six
            // listed names that exist on the type are returned.
            return props
               .Where(p => camposAdicionar.Contains(p.Name))
               .ToDictionary(c => c.Name, c => c.Name)
               .ToList();
        }

        public List<Boleto> ObterPor(List<long> idsBoletos)
        {
            List<Boleto> boleto;
            // When this parameter is set, payments are read and converted into slips; otherwise
            // the slip repository is used, which takes int keys, hence the cast.
            if (_parametrosPagamento.NaoUtilizarFuncionalidadeBoletosSap)
            {
                var pagamentos = _todosOsPagamento.ObterPor(idsBoletos);
                boleto = ConvertePagamentoEmBoleto(pagamentos);
            }
            else
            {
                boleto = _todosOsBoletos.ObterPor(idsBoletos.Select(x => (int)x).ToList());
            }

            PreencherUltimaOcorrenciaOcorrencia(boleto);
            return boleto;
        }

        public Boleto ObterPor(long chaveBoleto)
        {

            // This is the same parameter switch as in the list overload, with the branches in the
            // opposite order.
            if (!_parametrosPagamento.NaoUtilizarFuncionalidadeBoletosSap)
            {
                var boleto = _todosOsBoletos.ObterPor((int)chaveBoleto);
                PreencherUltimaOcorrenciaOcorrencia(new() { boleto });
                return boleto;
            }

            var pagamento = _todosOsPagamento.ObterPor(chaveBoleto);
            // The single payment is wrapped in a collection so the list converter can be reused;
            // FirstOrDefault gives null if the conversion produces nothing.
            var boletoPagamento = ConvertePagamentoEmBoleto([pagamento]).FirstOrDefault();
            PreencherUltimaOcorrenciaOcorrencia(new() { boletoPagamento });
            return boletoPagamento;
        }

        public List<Boleto> ObterPor(FiltroBoletoPagamento filtro)
        {
            List<Boleto> boletos;

            if (_parametrosPagamento.NaoUtilizarFuncionalidadeBoletosSap)
            {
                var filtros = ObterFiltrosPagamento(filtro);
                var pagamentos = _todosOsPagamento.ObterPor([.. filtros]);
                boletos = ConvertePagamentoEmBoleto(pagamentos);
            }
            else
            {
                var filtros = ObterFiltros(filtro);
                boletos = _todosOsBoletos.ObterBoletosPor([.. filtros]);
            }

            // Combos are filled only when the filter asks for them, and occurrences are attached
            // before any ownership filtering.
            PreencherCombosPrevisoes(boletos, filtro.PreencherCombos);
            PreencherUltimaOcorrenciaOcorrencia(boletos);

        
            // The property pattern also matches a null parameter object, so missing settings
            // return every slip unfiltered.
            if ((_parametroGeral is not { HabilitarPropriedadeDados: true }))
                return boletos;

            var usuario = _todosOsUsuariosSbo.ObterPorCodigo(_usuarioConectado.UserName);

            // Users not found and master users see every slip.
            if (usuario is null || usuario.Master) return boletos;


            var propriedadeDeDados = _todasAsPropriedadeDadoUsuario.ObterPor(_usuarioConectado.UserName);
            // Slips with owner zero are visible to everyone; others are kept only if their owner
            // is among the user's ownership entries. A user owning 5 and 7 keeps slips owned by 0,
            // 5 and 7 and loses one owned by 9.
            boletos = boletos.Where(x => (decimal)x.DonoTitular == decimal.Zero || propriedadeDeDados.Select(p => p.DonoTitular).ToList().Contains(x.DonoTitular)).ToList();
            
            return boletos;
        }

        public void PreencherCombosPrevisoes(List<Boleto> boletos, bool preencherCombos)
        {
            // Returns without lookups when there are no slips or combos were not requested;
            // otherwise every lookup table is loaded once before the per-slip loop.
            if (!boletos.Any() || !preencherCombos)
                return;

            var contratosBoleto = _servicoDoContrato.ObterPor([.. boletos.Select(c => c.CodigoDoContrato)]);
            var filiais = _todasAsFiliais.ObterTodas();
            var contasBancaraiaFonecedor = _todasAsContasBancariasDoParceiro.ObterPor(boletos.Select(b => b.CodigoContaDoForn).ToList());
            var segmentosDeBoleto = _todosTipoSegmentoDeBoleto.ObterTodos();
            var fomasPagamentoBanco = _todosOsTiposDeFormasDePagamentoBanco.ObterTodos();
            var bancos = _todosOsBancos.ObterTodos();
            var tiposDeBoleto = _todosOsTiposDeBoleto.ObterTodos();
            var itensDeFormulario = _todosOsSboItensDeFormulario.ObterTodos();
            var tiposIdentificacaoContribuites = ObterTodasAsInscricaoContribuinte();
            // Transfer type codes are converted to int keys so they can be compared with
            // TipoTransf.
            var todosTiposDeTransferencia = _todosTipoDeTransferencia.ObterTodos().ToDictionary(c => c.Codigo.To<int>(), c => c.Descricao).ToList();

            boletos.ForEach(b =>
            {
                // On key-value pairs FirstOrDefault yields the default pair, whose Value is null
                // when nothing matches, which is why the Values below are null-checked.
                var formasPagamento = fomasPagamentoBanco.FirstOrDefault(f => f.Key == b.FormaDePagamentoBanco);
                var transferencia = todosTiposDeTransferencia.FirstOrDefault(t => t.Key == b.TipoTransf);

                b.StatusCombo = b.BoeStatusEnum.GetDescription() ?? "";
                b.SituacaoCombo = b.BoletoSituacaoEnum.GetDescription() ?? "";
                b.TipoContaFornecedorCombo = b.TipoContaFornecedor.GetDescription() ?? "";
                b.TipoMeioPagamentoCombo = b.TipoMeioPagamentoEnum.GetDescription() ?? "";
                b.TipoTransfCombo = string.IsNullOrEmpty(transferencia.Value) ? string.Empty : transferencia.Value ?? "";
                b.TipoChavePixCombo = b.TipoChavePix.GetDescription() ?? "";

                var contrato = contratosBoleto.FirstOrDefault(c => c.Codigo == b.CodigoDoContrato);
                b.ContratoPagamentoCombo = contrato != null ? $"{contrato.Codigo} - {contrato.Descricao}" : string.Empty;

                var filial = filiais.FirstOrDefault(c => c.Codigo == b.CodigoDaFilial);
                // The company name is preferred, and the branch name is used when it is empty.
                var nomeFilial = string.IsNullOrEmpty(filial?.NomeDaEmpresa) ? filial?.NomeDaFilial : filial?.NomeDaEmpresa;
                b.FilialCombo = filial != null ? $"{filial.Codigo} - {nomeFilial}" : string.Empty;

                var segmento = segmentosDeBoleto.FirstOrDefault(s => s.Key == b.SegmentoDoBoleto);
                // An unmatched segment still produces text, built from the default pair's key and
                // a null value, rather than an empty string.
                b.SegmentosDeBoletoCombo = $"{segmento.Key} - {segmento.Value}";

                b.FormaDePagamentoBancoCombo = formasPagamento.Value ?? string.Empty;

                var contaFonecedor = contasBancaraiaFonecedor.FirstOrDefault(c => c.Codigo == b.CodigoContaDoForn);
                // The bank is found through the supplier account's bank code; without an account
                // the bank name in the text is empty.
                var banco = bancos.FirstOrDefault(c => c.Codigo == contaFonecedor?.CodigoDoBanco);
                b.ContaFornecedorCombo = contaFonecedor != null ? $"{contaFonecedor.Codigo} - {banco?.Nome} / {contaFonecedor.NomeDaConta}" : string.Empty;

                var tipoDeContribuite = tiposIdentificacaoContribuites.FirstOrDefault(t => t.Key == b.TipoIdentificacaoContribuite);
                b.TipoIdentificacaoContribuiteCombo = string.IsNullOrEmpty(tipoDeContribuite.Value) ? string.Empty : tipoDeContribuite.Value ?? "";

                // TipoBoleto is converted to short so it can be compared with the slip-type keys.
                var tipoDeBoleto = tiposDeBoleto.FirstOrDefault(t => t.Key == b.TipoBoleto.To<short>());
                b.TipoBoletoCombo = !string.IsNullOrEmpty(tipoDeBoleto.Value) ? tipoDeBoleto.Value : string.Empty;

                var bancoBoleto = bancos.FirstOrDefault(c => c.Codigo == b.CodigoBanco);
                b.BancoCombo = bancoBoleto != null ? bancoBoleto.Codigo + " - " + bancoBoleto.Nome : string.Empty;

                var itemDeFormulario = itensDeFormulario.FirstOrDefault(c => c.Codigo == b.ItemDeFormulario);
                b.ItemDeFormularioCombo = itemDeFormulario != null ? $"{itemDeFormulario.Codigo} - {itemDeFormulario.Descricao}" : string.Empty;
            });

        }

        /// <summary>
        /// Gathers every BoeKey, using 0 for null slips, to fetch the latest occurrences in one
        /// call, then assigns each slip its match by key; slips without a match get a null
        /// occurrence and null slips are skipped.
        /// </summary>
        private void PreencherUltimaOcorrenciaOcorrencia(List<Boleto> boletos)
        {
            var boEkeys = boletos.Select(x => x?.BoeKey ?? 0).ToList();
            var ocorrencias = _todasOcorrenciasDoPagamento.ObterUltimasOcorrenciaPor(boEkeys);

            boletos.ForEach(b =>
            {
                if (b is null) return;
                var ocorrencia = ocorrencias?.FirstOrDefault(x => x?.ChaveBoleto == b.BoeKey);
                b.Ocorrencia = ocorrencia?.Ocorrencia;
            });
        }
    }
}
