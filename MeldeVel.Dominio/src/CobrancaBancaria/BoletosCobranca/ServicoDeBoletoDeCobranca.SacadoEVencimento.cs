/*
 * Builds the payer, guarantor, bank-specific custom fields, discount, interest, fine and due-date
 * data for a collection slip, as one part of a partial service class. The payer becomes an
 * EntidadeBancaria built from fiscal data, address and phones, with the phones arranged by the
 * contract's phone setting. Other steps add name/value entries to DocumentoCobranca.MeusCampos
 * depending on the account's bank and on ehRemessa; outside a remittance, some zero or null values
 * are shown as the HTML entity &nbsp;. ObterContaCorrente stores ehRemessa in class state.
 * Discount and due-date values may come from user fields read through the document and installment
 * repositories.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Excecoes;
using MeldeVel.Dominio.CobrancaBancaria.ServicoDeLayouts;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo.CondicoesDePagamento;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    public partial class ServicoDeBoletoDeCobranca : IServicoDeBoletoDeCobranca
    {
        /// <summary>
        /// Maps a partner to the bank entity used as payer. dadosFiscaisDoParceiro and endereco may
        /// be null; parceiro and contrato are dereferenced and must not be.
        /// </summary>
        private static EntidadeBancaria ObterEntidadeParaParceiro(ContratoBancario contrato, bool ehRemessa, Parceiro parceiro,
            DadosFiscaisDoParceiro dadosFiscaisDoParceiro, EnderecoDoParceiro endereco)
        {
            // A CNPJ that is blank after trimming sends the code to the CPF path. For example,
            // Cnpj "  " gives a cleaned Cpf, and the type below becomes Cpf. With no fiscal data,
            // doc is null and the type still falls to Cpf.
            var doc = string.IsNullOrEmpty(dadosFiscaisDoParceiro?.Cnpj?.Trim()) ? dadosFiscaisDoParceiro?.Cpf?.LimparCpf() : dadosFiscaisDoParceiro?.Cnpj?.LimparCnpj();

            var entidadeBancaria = new EntidadeBancaria
            {
                CnpjCpf = doc,
                TipoDeInscricao = !string.IsNullOrEmpty(dadosFiscaisDoParceiro?.Cnpj?.Trim()) ? EnumTipoDeInscricaoGenerico.Cnpj : EnumTipoDeInscricaoGenerico.Cpf
            };

            // EhEstrangeiro keeps its default when there is no fiscal data.
            if (dadosFiscaisDoParceiro != null)
            {
                entidadeBancaria.EhEstrangeiro = dadosFiscaisDoParceiro.EhEstrangeiro;
            }

            // ?? binds tighter than ?:, so only the remittance branch turns a null RazaoSocial
            // into " ". Outside a remittance, a null name stays null, and a present name goes
            // through MaxLength(49).
            entidadeBancaria.Nome = !ehRemessa ? parceiro.RazaoSocial?.MaxLength(49) : parceiro.RazaoSocial ?? " ";
            // Address text fields go through NoAccents and default to "" when missing. City and
            // state skip NoAccents, and Cep has no "" default, so a missing Cep stays null.
            entidadeBancaria.TipoDeEndereco = endereco?.TipoDeLogradouro?.NoAccents()?? "";
            entidadeBancaria.Endereco = endereco?.Logradouro?.NoAccents() ?? "";
            entidadeBancaria.NumeroDoEndereco = endereco?.Numero?.NoAccents() ?? "";
            entidadeBancaria.ComplementoDoEndereco = endereco?.Complemento?.NoAccents() ?? "";
            entidadeBancaria.BairroDoFavorecido = endereco?.Bairro?.NoAccents() ?? "";
            entidadeBancaria.Cidade = endereco?.Municipio?.Nome ?? "";
            entidadeBancaria.Uf = endereco?.Estado ?? "";
            entidadeBancaria.Cep = endereco?.Cep?.RemoveCharacter( "-.");
           
            // The returned tuple is never null, so Telefone and Telefone2 always receive strings,
            // possibly empty.
            var tmTelefone = ObterTelefonesDoParceiro(contrato, parceiro);
            entidadeBancaria.Telefone = tmTelefone?.Item1;
            entidadeBancaria.Telefone2 = tmTelefone?.Item2;
            return entidadeBancaria;
        }

        /// <summary>
        /// Phone settings other than the three listed cases leave both phones empty.
        /// </summary>
        private static Tuple<string, string> ObterTelefonesDoParceiro(ContratoBancario contrato, Parceiro parceiro)
        {
            var telefone = string.Empty;
            var telefone2 = string.Empty;

            switch (contrato.ConfigTelefoneNoParceiroEnum)
            {
                // Copies both phones as stored, untrimmed, with null turned into "".
                case ConfiguracaoDeTelefoneNoParceiroEnum.AmbosCamposDddMaisTelefone:
                    telefone = parceiro.Telefone1 ?? "";
                    telefone2 = parceiro.Telefone2 ?? "";
                    break;
                case ConfiguracaoDeTelefoneNoParceiroEnum.Telefone1MaisTelefone2:
                    // Concatenates both phones into the first and leaves the second empty. For
                    // example, Telefone1 " 11 " and Telefone2 "5555" give "115555". A null part
                    // adds nothing to the concatenation.
                    telefone = parceiro.Telefone1?.Trim() + parceiro.Telefone2?.Trim();
                    break;
                case ConfiguracaoDeTelefoneNoParceiroEnum.Telefone2MaisTelefone1:
                    telefone = parceiro.Telefone2?.Trim() + parceiro.Telefone1?.Trim();
                    break;
            }

            return new Tuple<string, string>(telefone, telefone2);
        }

        /// <summary>
        /// Both the email registration flag and the email address are skipped when the partner's
        /// email is null or whitespace.
        /// </summary>
        private static void AtribuirEnderecoDeEmailParaSacado(ContratoBancario contrato, Parceiro parceiro, DocumentoCobranca documentoDeCobranca, EntidadeBancaria sacado)
        {
            if (string.IsNullOrEmpty(parceiro.Email?.Trim()))
                return;

            // The GeraRegistroEmail flag is added for a 240 layout or when the contract says the
            // bank emails the slip. The address itself is set in every case that reaches this
            // point.
            if (EhLayout240(contrato.LayoutDeRemessa) || contrato.BancoEnviaBoletoPorEmail)
            {
                var meuCampo = new MeusCampos
                {
                    Nome = "GeraRegistroEmail",
                    Valor = "S"
                };
                documentoDeCobranca.MeusCampos.Add(meuCampo);
            }

            // Stores the email as given, without the trim used in the check above.
            sacado.EnderecoDeEmail = parceiro.Email;
        }

        private static bool EhLayout240(string layoutDeRemessa)
        {
            // Matches any layout name containing "240" after upper-casing, so "cnab240" matches.
            return !string.IsNullOrEmpty(layoutDeRemessa) && layoutDeRemessa.ToUpper().Trim().Contains("240");
        }

        /// <summary>
        /// Instrucao2 always ends up set: either the protest day count or "00".
        /// </summary>
        private void AtribuirProtestoCustomizado(IContaCorrenteCobranca contaCorrente, ContratoBancario contrato, DocumentoCobranca documentoDeCobranca)
        {
            // All four conditions are required. Any ProtestarEmDias of 5 or less passes the last
            // one, including 0.
            var protestarEmDiasUteisBb = _servicoDeContratoBancario.EhBancoDoBrasil(contaCorrente.Banco) &&
                                         _servicoDeContratoBancario.EhLayoutCnab641(contrato.LayoutDeRemessa) &&
                                         contrato.ProtestarEmDiasUteis &&
                                         !(documentoDeCobranca.ProtestarEmDias > 5);

            if (protestarEmDiasUteisBb)
            {
                // Pads to two digits, so 3 becomes "03".
                documentoDeCobranca.Instrucao2 = documentoDeCobranca.ProtestarEmDias.ToString().PadLeft(2, '0');
            }
                
            else
                documentoDeCobranca.Instrucao2 = "00";
        }

        /// <summary>
        /// Requires documentoDeCobranca.SacadorAvalista to be non-null, because its Nome is read. A
        /// guarantor that already has a name is kept unchanged.
        /// </summary>
        private void AtribuiSacadorAvalista(ContratoBancario contrato, DocumentoCobranca documentoDeCobranca, bool ehRemessa)
        {
            if (!string.IsNullOrEmpty(documentoDeCobranca.SacadorAvalista.Nome))
                return;

            // Looks for a license whose modality matches the document's slip modality. Contracts
            // with no licenses yield null here.
            var licencaDoBoleto = contrato.Licencas?.FirstOrDefault(x => x.ModalidadeEnum == documentoDeCobranca.ModalidadeDeBoleto);
            if (string.IsNullOrEmpty(contrato.SacadorAvalista) && string.IsNullOrEmpty(licencaDoBoleto?.SacadorAvalista))
                return;

            // Each ?? falls back only on null, so a non-null contract value wins over the license
            // value. The inscription type comes from the contract alone, even when the name and
            // number come from the license.
            documentoDeCobranca.SacadorAvalista = new EntidadeBancaria()
            {
                Nome = contrato.SacadorAvalista ?? licencaDoBoleto?.SacadorAvalista ?? "",
                CnpjCpf = contrato.SacadorAvalistaCnpjCpf ?? licencaDoBoleto?.CnpjCpfSacador ?? "",
                TipoDeInscricao = ObterTipoInscricaoSacadorAvalista(contrato)
            };

            // The extra SacadorAvalistaCNPJouCPF field is added only outside a remittance, and
            // only when the contract itself holds the number.
            if (ehRemessa)
                return;

            if (string.IsNullOrEmpty(contrato.SacadorAvalistaCnpjCpf))
                return;

            var meuCampo = new MeusCampos
            {
                Nome = "SacadorAvalistaCNPJouCPF",
                Valor = contrato.SacadorAvalistaCnpjCpf
            };
            documentoDeCobranca.MeusCampos.Add(meuCampo);
        }

        /// <summary>
        /// A blank number or an undefined type both give NaoInformado. Cpf maps to Cpf, and any
        /// other defined type maps to Cnpj.
        /// </summary>
        private EnumTipoDeInscricaoGenerico ObterTipoInscricaoSacadorAvalista(ContratoBancario contrato)
        {
            if (string.IsNullOrEmpty(contrato.SacadorAvalistaCnpjCpf?.Trim()))
                return EnumTipoDeInscricaoGenerico.NaoInformado;

            if (contrato.SacadorAvalistaTipoCnpjCpfEnum == TipoDeCpfCnpjEnum.NaoDefinido)
                return EnumTipoDeInscricaoGenerico.NaoInformado;

            return contrato.SacadorAvalistaTipoCnpjCpfEnum == TipoDeCpfCnpjEnum.Cpf ? EnumTipoDeInscricaoGenerico.Cpf : EnumTipoDeInscricaoGenerico.Cnpj;
        }

        /// <summary>
        /// Applies only to accounts whose bank passes EhBradesco, EhBancoDoBrasil or EhBanrisul;
        /// all others return at once.
        /// </summary>
        private void RemoverUsoDoBancoParaBradescoBancoDoBrasilBanrisul( ContratoBancario contrato, IContaCorrenteCobranca conta, DocumentoCobranca documentoDeCobranca, bool ehRemessa)
        {
            if (!_servicoDeContratoBancario.EhBradesco(conta.Banco) && !_servicoDeContratoBancario.EhBancoDoBrasil(conta.Banco) && !_servicoDeContratoBancario.EhBanrisul(conta.Banco))
                return;

            var meuCampo = new MeusCampos
            {
                Nome = "CodigoUsoBanco",
                Valor = contrato.CodigoUsoDoBanco
            };
            // UsoDoBanco gets the raw contract code. Only the CodigoUsoBanco field may be changed
            // to &nbsp; below, and only outside a remittance.
            documentoDeCobranca.UsoDoBanco = contrato.CodigoUsoDoBanco;
            if (!ehRemessa)
                ObterValorEspacoEmHtml(meuCampo);

            documentoDeCobranca.MeusCampos.Add(meuCampo);
        }

        private void VerificaDataDeJurosMoraParaBancoTornevio(IContaCorrenteCobranca contaCorrente, DocumentoCobranca documentoDeCobranca)
        {
            if (!_servicoDeContratoBancario.EhBancoTornevio(contaCorrente.Banco))
                return;

            // Tornevio accounts always get NumeroCarteiraBancoCorrespondido set to "2".
            var meuCampo = new MeusCampos
            {
                Nome = "NumeroCarteiraBancoCorrespondido",
                Valor = "2"
            };

            documentoDeCobranca.MeusCampos.Add(meuCampo);
        }

        private void VerificaSafraCorrespondeBradesco(IContaCorrenteCobranca contaCorrente, BoletoDeCobranca boletoDeCobranca, DocumentoCobranca documentoDeCobranca)
        {
            // Both conditions must hold: the account passes EhSafraCorrespondenteBradesco and the
            // slip modality is BoletoRapido.
            if (!_servicoDeContratoBancario.EhSafraCorrespondenteBradesco(contaCorrente) ||
                boletoDeCobranca.ModalidadeEnum != ModalidadeDeBoletoEnum.BoletoRapido)
                return;

            var meuCampo = new MeusCampos
            {
                Nome = "NumeroCarteiraBancoCorrespondido",
                Valor = "2"
            };

            documentoDeCobranca.MeusCampos.Add(meuCampo);
        }


        //Dycoval
        private void VerificaSeEhBancoDaycovalOuTorneVio(ContratoBancario contrato, IContaCorrenteCobranca contaCorrente,
            DocumentoCobranca documentoDeCobranca, bool ehRemessa)
        {
            // Tornevio runs second, so its guarantor replaces any guarantor set by the Daycoval step
            // or earlier.
            SeForBancoDycoval(contrato, contaCorrente, documentoDeCobranca, ehRemessa);

            // Runs after SeForBancoDycoval, so in MeusCampos its entries follow any added by that
            // step.
            SeForBancoTornevio(contrato, contaCorrente, documentoDeCobranca);
        }

        private void SeForBancoTornevio(ContratoBancario contrato, IContaCorrenteCobranca conta, DocumentoCobranca documentoCobranca)
        {
            if (!_servicoDeContratoBancario.EhBancoTornevio(conta.Banco))
                return;

            // The field is added even when the contract's number is null or empty.
            documentoCobranca.MeusCampos.Add(new MeusCampos { Nome = "SacadorAvalistaCNPJouCPF", Valor = contrato.SacadorAvalistaCnpjCpf });
            // This always overwrites the guarantor for Tornevio, even when the contract has none,
            // unlike AtribuiSacadorAvalista.
            documentoCobranca.SacadorAvalista = new EntidadeBancaria { Nome = contrato.SacadorAvalista, CnpjCpf = contrato.SacadorAvalistaCnpjCpf, TipoDeInscricao = ObterTipoInscricaoSacadorAvalista(contrato) };
        }

        /// <summary>
        /// Adds the CodigoUsoBanco and CodigoCIP fields for accounts that pass
        /// EhBancoDycovalCorrespondenteBradesco. The guarantor is replaced only when the contract
        /// names one.
        /// </summary>
        private void SeForBancoDycoval(ContratoBancario contrato, IContaCorrenteCobranca conta,
            DocumentoCobranca documentoCobranca, bool ehRemessa)
        {
            if (!_servicoDeContratoBancario.EhBancoDycovalCorrespondenteBradesco(conta.Banco, contrato))
                return;

            var meuCampo = new MeusCampos
            {
                Nome = "CodigoUsoBanco",
                Valor = contrato.CodigoUsoDoBanco
            };
            documentoCobranca.MeusCampos.Add(meuCampo);

            // Outside a remittance, a null or zero use code becomes &nbsp;.
            if (!ehRemessa)
                ObterValorEspacoEmHtml(meuCampo);

            var meuCampoCip = new MeusCampos
            {
                Nome = "CodigoCIP",
                Valor = contrato.CodigoCip
            };
            documentoCobranca.MeusCampos.Add(meuCampoCip);

            if (string.IsNullOrEmpty(contrato.SacadorAvalista?.Trim()))
                return;
            // The replacement guarantor carries only a name; its number and inscription type keep
            // the defaults of a new EntidadeBancaria.
            documentoCobranca.SacadorAvalista = new EntidadeBancaria
            {
                Nome = contrato.SacadorAvalista
            };
        }

        /// <summary>
        /// Replaces Valor with &amp;nbsp; when it is null or when To&lt;int&gt;() yields 0. For
        /// example, "0" or "000" becomes &amp;nbsp;, while "12" is kept.
        /// </summary>
        private void ObterValorEspacoEmHtml(MeusCampos meuCampo)
        {
            if (meuCampo.Valor == null || meuCampo.Valor.To<int>() == 0)
            {
                meuCampo.Valor = $"&nbsp;";
            }
        }
        //Fim Dycoval

        private void VerificaBoletosAgrupados(BoletoDeCobranca boletoDeCobranca, List<BoletoDeCobrancaParcela> boletosParcelas)
        {
            // Only grouped slips without loaded installments are filled, so existing installments
            // are never replaced. The filter matches BoletoId against the slip's Codigo.
            if (boletoDeCobranca.ParcelasAgrupadas && boletoDeCobranca.Parcelas.IsEmpty())
            {
                boletoDeCobranca.Parcelas = boletosParcelas
                     .Where(p => p.BoletoId == boletoDeCobranca.Codigo)
                     .ToList();
            }
        }

        public IContaCorrenteCobranca ObterContaCorrente(ContratoBancario contratoBancario, int modalidadeId, bool ehRemessa = false, string acaoDaRemessa = null, bool ehGeracao = false)
        {
            // The flag is kept in the EhRemessa member so other methods of this class can read it
            // after the account is obtained.
            EhRemessa = ehRemessa;
            return _servicoDeContaCorrente.ObterContaCorrente(contratoBancario, modalidadeId, ehRemessa, acaoDaRemessa, ehGeracao);
        }

        public void Atualizar(List<BoletoDeCobranca> boletoDeCobranca)
        {
            _todosOsBoletosDeCobranca.Atualizar(boletoDeCobranca);
        }

        public void ValidaDataDeVencimento(DateTime dataVencimento, ContratoBancario contratoBancario)
        {
            // The limit is now plus the contract's minimum days, truncated to the date. With a
            // minimum of 2 days and a current day D, any time on day D+2 passes, while D+1 at
            // 23:59 throws. A minimum of 0 allows today.
            var dataDeVencimentoLimite = DateTime.Now.AddDays(contratoBancario.DiasMinimoParaVencimento);
            if (dataVencimento < dataDeVencimentoLimite.Date)
                throw new DataDeVencimentoNaoPermitidaException($"Data de vencimento [{dataVencimento:d}] é inferior a data de vencimento permitida no contrato [{dataDeVencimentoLimite:d}]");
        }

        /// <summary>
        /// Renegotiation slips always return false. A grouped slip returns true if any of its
        /// installments has a non-cancelled slip, so an empty installment list gives false. A
        /// single slip checks its own document, installment and type.
        /// </summary>
        private bool ExisteBoletoNaoCancelado(EmpresaLocal empresaLocal, BoletoDeCobranca boletoDeCobranca)
        {
            if (boletoDeCobranca.ParcelasAgrupadas)
            {
                if (boletoDeCobranca.BoletoRenegociacao)
                    return false;
                return boletoDeCobranca.Parcelas.Any(c => ExisteBoletoNaoCancelado(empresaLocal, c.DocumentoId, c.Parcela, c.TipoDocumento) );
            }

            if (boletoDeCobranca.BoletoRenegociacao)
                return false;
               return ExisteBoletoNaoCancelado(empresaLocal, boletoDeCobranca.DocumentoId, boletoDeCobranca.ParcelaId,
                boletoDeCobranca.TipoDeDocumento);
        }

        /// <summary>
        /// Precondition check: a grouped slip must have linked installments. The exception message
        /// carries the client code, the installment value and the slip id.
        /// </summary>
        private void VerificaSeExisteParcelaParaOBoleto(BoletoDeCobranca boletoDeCobranca)
        {
            if (boletoDeCobranca.ParcelasAgrupadas && boletoDeCobranca.Parcelas.IsEmpty())
            {
                throw new Exception("O boleto é agrupado porém não tem parcelas vinculadas :" +
                                    " \nCliente [{0}] \nValor [{1:n2}]\nBoleto Id : [{2}]".Fmt(boletoDeCobranca.ParceiroCodigo, boletoDeCobranca.ValorDaParcela, boletoDeCobranca.Codigo));
            }
        }

        /// <summary>
        /// Returns a discount percentage. It is 0 when the contract has discounts off, when the
        /// document is a manual journal entry or a standalone slip, or when no modality branch
        /// matches.
        /// </summary>
        private decimal ObterPercentualDeDesconto(EmpresaLocal empresaLocal, ContratoBancario contrato, DocumentoOuParcela documentoOuParcela, ParcelaDoDocumentoDoSap parcela,
            decimal descontoDoBoleto)
        {
            var tipoDeDocumentoQueNaoPossuiDesconto = new List<TipoDeDocumentoDeBoletoEnum>
            {TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual,
                TipoDeDocumentoDeBoletoEnum.BoletoAvulso };
            if (!contrato.DescontoAtivadoParaBoleto || tipoDeDocumentoQueNaoPossuiDesconto.Contains(documentoOuParcela.TipoDeDocumentoEnum))
                return 0;
            var modalidade = contrato.ModalidadeDeDescontoEnum;

            if (contrato.DescontoAtivadoParaBoleto && !modalidade.EhNaoDefinido())
            {
                // Each modality returns from its own source: the value typed at generation, a
                // fixed contract percentage, the partner, the payment condition, or a user field
                // on the document header or installment.
                if (modalidade.EhInformarPercentualNaGeracaoDoBoleto())
                    return descontoDoBoleto;
                if (modalidade.EhPercentualFixo())
                    return contrato.DescontoBoletoPercentual;
                if (modalidade.EhPercentualNoParceiro())
                {
                    var parceiro = _todosOsParceiros.ObterPor(documentoOuParcela.ParceiroCodigo, empresaLocal.BancoDeDados);
                    return parceiro.PercentualDeDesconto;
                }
                if (modalidade.EhPercentualNaCondicaoDePagamento())
                {
                    var sboCondicaoDePagamento = _todasAsSboCondicaoDePagamento.ObterPor(documentoOuParcela.CondicaoDePagamentoCodigo, empresaLocal.BancoDeDados);
                    return sboCondicaoDePagamento.PercentualDesconto;
                }
                if (modalidade.EhPercentualCabecalhoDoDocumento())
                {
                    var idDoDocumento = new IdDoDocumento{DocumentoId = documentoOuParcela.DocumentoId, TipoDoDocumento = (int)documentoOuParcela.TipoDeDocumentoEnum };
                    var documento = _todosOsDocumentosDoSap.ObterComCampoDeUsuario(empresaLocal, idDoDocumento,new[]{ contrato.DescontoBoletoCampoUsuario});
                    // The contract's DescontoBoletoCampoUsuario names the user field. A null or
                    // empty value gives 0; otherwise Convert.ToDecimal is used, and it throws on
                    // non-numeric text.
                    var descontoTemp = documento.CamposDeUsuario[contrato.DescontoBoletoCampoUsuario];
                    return (descontoTemp != null && (!string.IsNullOrEmpty(descontoTemp.ToString()))) ? Convert.ToDecimal(descontoTemp) : 0;
                }

                if (modalidade.EhPercentualNaParcelaDoDocumento())
                {
                    var idDoDocumento = new IdDoDocumento { DocumentoId = documentoOuParcela.DocumentoId, TipoDoDocumento = (int)documentoOuParcela.TipoDeDocumentoEnum };
                    var parcelaQuery = _todasAsParcelasDosDocumentosDoSap.ObterComCampoDeUsuario(empresaLocal, idDoDocumento, parcela.InstlmntID, new[] { contrato.DescontoBoletoCampoUsuario });
                    // A null installment result also yields 0 here.
                    var descontoTemp = parcelaQuery?.CamposDeUsuario[contrato.DescontoBoletoCampoUsuario];
                    return (descontoTemp != null && (!string.IsNullOrEmpty(descontoTemp.ToString()))) ? Convert.ToDecimal(descontoTemp) : 0;
                }
            }
            return 0.0m;
        }

        /// <summary>
        /// Returns true only when interest is enabled and the recomputed due date leaves at least
        /// one day of delay. Only then are the value, fine, interest and due date written onto the
        /// slip.
        /// </summary>
        private bool DefinirJurosEMultaSeExistir(EmpresaLocal empresaLocal, BoletoDeCobranca boleto, ContratoBancario contrato,
            DocumentoOuParcela documentoOuParcela, ParcelaDoDocumentoDoSap parcela, decimal jurosDoBoleto, decimal multaDoBoleto,
            DateTime dataDeVencimento)
        {
            if (!contrato.JurosBoletoAtivado) return false;
            var novaDataDeVencimento = ObterNovaDataDeVencimento(empresaLocal, contrato, documentoOuParcela, parcela, dataDeVencimento);
            var diasDeAtraso = ObterDiasDeAtraso(novaDataDeVencimento, parcela);

            if (diasDeAtraso <= 0) return false;

            var jurosEMulta = ObterPercentualDeJurosEMulta(empresaLocal, contrato, documentoOuParcela, parcela,
                multaDoBoleto, jurosDoBoleto);
            var percentualMulta = jurosEMulta.Item1;
            var percentualJuros = jurosEMulta.Item2;

            // The fine is charged once and the interest once per day of delay, both based on the
            // value before this update. For example, a per-day interest of 0.333 over 3 days gives
            // 0.999, which rounds to 1.00. Math.Round defaults to rounding halves to even.
            var multaPorAtraso = Math.Round(ObterValorPeloPercentual(boleto.ValorDocumento, percentualMulta), 2);
            var jurosPorAtraso = Math.Round(ObterValorPeloPercentual(boleto.ValorDocumento, percentualJuros) * diasDeAtraso, 2);
           
            // Overwrites ValorDocumento with the charges included, so a second call on the same
            // slip would charge on the already increased value.
            boleto.ValorDocumento = (boleto.ValorDocumento + multaPorAtraso) + jurosPorAtraso;
            boleto.JurosPorAtraso = jurosPorAtraso;
            boleto.MultaPorAtraso = multaPorAtraso;
            AtualizaNovaDataDeVencimento(empresaLocal, boleto, contrato,documentoOuParcela,parcela,dataDeVencimento);
            return true;
        }

        /// <summary>
        /// Sets DataVencimento from the contract's due-date source. A source not matched by any
        /// branch, or a standalone slip under the installment user-field mode, leaves the date
        /// unchanged.
        /// </summary>
        private void AtualizaNovaDataDeVencimento(EmpresaLocal empresaLocal, BoletoDeCobranca boleto, ContratoBancario contrato,
            DocumentoOuParcela documentoOuParcela, ParcelaDoDocumentoDoSap parcela, DateTime dataDeVencimento)
        {
            var ehBoletoAvulso = documentoOuParcela.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.BoletoAvulso;
            var origemDeVencimento = contrato.ModoOrigemVencimentoEnum;
            if (origemDeVencimento.EhDataDaGeradaoDoBoleto())
            {
                // Uses the server's current date rather than the passed due date.
                boleto.DataVencimento = _dataDoServidor.DataAgora();
            }
            else if (origemDeVencimento.EhCampoDeUsuarioDaParcela() && !ehBoletoAvulso)
            {
                var idDoDocumento = new IdDoDocumento {DocumentoId = documentoOuParcela.DocumentoId, TipoDoDocumento = (int)documentoOuParcela.TipoDeDocumentoEnum };
                var schedule = _todasAsParcelasDosDocumentosDoSap.ObterComCampoDeUsuario(empresaLocal, idDoDocumento, parcela.InstlmntID, new[] { contrato.NomeCampoJurosParcela });
                // NomeCampoJurosParcela names the installment user field holding the date. A null
                // value leaves the date as it was, and a non-DateTime value throws on the cast.
                var tmp = schedule.CamposDeUsuario[contrato.NomeCampoJurosParcela];
                if (tmp!=null)
                    boleto.DataVencimento = (DateTime) tmp;
            }
            else if (origemDeVencimento.DecidirNaGeracaoDoBoleto())
            {
                // Uses the due date chosen when the slip was generated.
                boleto.DataVencimento = dataDeVencimento;
            }
        }
    }
}
