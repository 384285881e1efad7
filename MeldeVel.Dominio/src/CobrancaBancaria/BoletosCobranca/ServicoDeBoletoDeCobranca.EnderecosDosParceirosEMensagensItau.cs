/*
 * Fills partner tax data and billing addresses before boletos are built, and adds bank-specific
 * name/value entries to a DocumentoCobranca's CamposBoleto list. For partners, municipalities are
 * loaded once from the address codes and attached to the addresses. Each Parceiro then gets its
 * DadosFiscais and EnderecoPadraoPagamento, taken from the boleto payer address when
 * _configuracaoGeral asks for it. Checks on these are skipped when EhRemessa or
 * ChamadoPeloServicoDeEnvioDeEmail is set. The bank methods each test the account's bank, and
 * sometimes the contract, through _servicoDeContratoBancario and return early on no match. The
 * Itau methods read a source document and throw when it cannot be found.
 */
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Localizacoes;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.TaxOne;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Conciliacao.WebServices;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Web;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    public partial class ServicoDeBoletoDeCobranca : IServicoDeBoletoDeCobranca
    {
        /// <summary>
        /// Changes the given lists in place: addresses get their Municipio, and each partner gets
        /// DadosFiscais and EnderecoPadraoPagamento, with RazaoSocial and CpfCnpj possibly
        /// overwritten. Null lists are tolerated and the matching steps are then skipped.
        /// </summary>
        private void PreencherDadosFiscaisEEnderecoDosParceiros(List<Parceiro> parceiros, List<DadosFiscaisDoParceiro> dadosFiscais, List<EnderecoDoParceiro> enderecosDosParceiros)
        {
            // Municipalities are fetched in one call for all addresses, so the match per address
            // below runs against this in-memory list.
            var municipios = this.ObterMunicipiosDosEnderecoDeParceiro(enderecosDosParceiros);
            // Creates a default configuration when none was loaded, so the flag reads below do not
            // fail on null; the payer-address option then takes that object's default value.
            if (_configuracaoGeral == null)
                _configuracaoGeral = new ConfiguracaoGeral();

            enderecosDosParceiros?.ForEach(e =>
            {
                // A null code is compared as "0", and the comparison uses the trimmed code. This
                // matches the trimmed keys that ObterMunicipiosDosEnderecoDeParceiro requested,
                // where null, empty and non-numeric codes were left out.
                var municipio = municipios.FirstOrDefault(m => m.Codigo == (e.CodigoDoMunicipio?.Trim() ?? "0"));
                // Addresses with no matching municipality keep whatever Municipio they already
                // had.
                if (municipio != null)
                {
                    e.Municipio = municipio;
                }
            });

            parceiros?.ForEach(p =>
        {
            // The first fiscal record with the partner's code is used. When there is none, an
            // empty record is used so the validation below can report it, or, when validation is
            // skipped, the partner gets empty tax data.
            var dadosFiscal = dadosFiscais?.FirstOrDefault(x => x.CodigoDoParceiro == p.Codigo) ?? new DadosFiscaisDoParceiro();
            // The payer address is the first address of this partner flagged PagadorBoleto. It is
            // only used when the configuration flag below is on.
            EnderecoDoParceiro enderecoDoPagadorBoleto = enderecosDosParceiros?.FirstOrDefault(x => x.PagadorBoleto && x.CodigoDoParceiro == p.Codigo);

            // With the flag on and a payer address present, the partner's name and document are
            // replaced by the payer's. These changes stay on the shared Parceiro objects.
            if (_configuracaoGeral.DefinirDadosPagadorDoBoletoNoEnderecoPn && enderecoDoPagadorBoleto != null)
            {
                p.RazaoSocial = enderecoDoPagadorBoleto.RazaoSocialPagadorBoleto;
                p.CpfCnpj = enderecoDoPagadorBoleto.CnpjCpfPagadorBoleto;
                // The document is classified by the length of RemovaSimbolos' result: 11
                // characters go to Cpf, any other length goes to Cnpj, and the other field is
                // cleared. For example, "12345678909" (11) sets Cpf and empties Cnpj, while a
                // 14-character value sets Cnpj.
                dadosFiscal.Cnpj = enderecoDoPagadorBoleto.CnpjCpfPagadorBoleto.RemovaSimbolos().Length != 11 ? enderecoDoPagadorBoleto.CnpjCpfPagadorBoleto.RemovaSimbolos() : string.Empty;
                dadosFiscal.Cpf = enderecoDoPagadorBoleto.CnpjCpfPagadorBoleto.RemovaSimbolos().Length == 11 ? enderecoDoPagadorBoleto.CnpjCpfPagadorBoleto.RemovaSimbolos() : string.Empty;
            }

            // Tax-data validation runs only when the call is neither for a remittance file nor
            // from the e-mail sending service.
            if (!EhRemessa && !ChamadoPeloServicoDeEnvioDeEmail) ValidarDadosFiscaisParceiro(dadosFiscal, p);

            p.DadosFiscais = dadosFiscal;
            EnderecoDoParceiro enderecoPagamentoParceiro = null;
            // Without the payer override, the address is the partner's entry whose
            // CodigoDoEndereco equals CodigoDoEnderecoPadraoDePagamento. With the override, that
            // default address is ignored.
            if (!_configuracaoGeral.DefinirDadosPagadorDoBoletoNoEnderecoPn || enderecoDoPagadorBoleto == null)
                enderecoPagamentoParceiro = enderecosDosParceiros?.FirstOrDefault(x => x.CodigoDoParceiro == p.Codigo && x.CodigoDoEndereco == p.CodigoDoEnderecoPadraoDePagamento);
            else
                enderecoPagamentoParceiro = enderecoDoPagadorBoleto;


            // A throw here stops the whole loop, and partners handled before it keep the changes
            // already made.
            if (!EhRemessa && !ChamadoPeloServicoDeEnvioDeEmail) ValidarEnderecoDePagamentoDoParceiro(enderecoPagamentoParceiro, p);
            // Can set null when validation was skipped and no address matched.
            p.EnderecoPadraoPagamento = enderecoPagamentoParceiro;
        });
        }

        /// <summary>
        /// Throws a general Exception naming the partner's code and RazaoSocial when no payment
        /// address was resolved.
        /// </summary>
        private void ValidarEnderecoDePagamentoDoParceiro(EnderecoDoParceiro enderecoDePagamento, Parceiro parceiro)
        {
            if (enderecoDePagamento == null)
            {
                throw new System.Exception($"Erro: O Parceiro de Negócio [{parceiro.Codigo} - {parceiro.RazaoSocial}] está sem endereço de cobrança!");
            }
        }

        /// <summary>
        /// Passes when either Cpf or Cnpj has non-whitespace content, or when the partner is marked
        /// EhEstrangeiro. Otherwise, including a null record, it throws with the partner's code and
        /// name.
        /// </summary>
        private void ValidarDadosFiscaisParceiro(DadosFiscaisDoParceiro dadoFiscal, Parceiro parceiro)
        {
            if (dadoFiscal != null && (!string.IsNullOrEmpty(dadoFiscal.Cpf?.Trim()) || !string.IsNullOrEmpty(dadoFiscal.Cnpj?.Trim())))
            {
                return;
            }
            if (dadoFiscal != null && dadoFiscal.EhEstrangeiro)
            {
                return;
            }

            throw new System.Exception($"Erro: O Parceiro de Negócio [{parceiro.Codigo} - {parceiro.RazaoSocial}] está sem dados fiscais!");
        }
        /// <summary>
        /// Builds the distinct list of trimmed, digits-only municipality codes and loads them from
        /// _todosOsMunicipios. Returns an empty list when there are no addresses or no usable
        /// codes.
        /// </summary>
        private List<Municipio> ObterMunicipiosDosEnderecoDeParceiro(List<EnderecoDoParceiro> enderecosDosParceiros)
        {
            // Grouping uses the untrimmed code, and only the key is trimmed afterwards. So " 123"
            // and "123" both yield "123" in the list.
            var municipios = enderecosDosParceiros != null ? enderecosDosParceiros.Where(x => !string.IsNullOrEmpty(x.CodigoDoMunicipio?.Trim()) && x.CodigoDoMunicipio.Trim().EhSomenteNumeros()).GroupBy(x => x.CodigoDoMunicipio).Select(x => x.Key.Trim()).ToList() : null;
            List<Municipio> municipiosResult = new List<Municipio>();
            // Skips the repository call when there is nothing to look up.
            if (municipios != null && municipios.Any())
                municipiosResult = _todosOsMunicipios.ObterTodosPor(municipios);

            return municipiosResult;
        }

        /// <summary>
        /// Loads partners by code from the company's database. A null empresaLocal passes a null
        /// database to ObterTodosPor.
        /// </summary>
        private List<Parceiro> ObterParceirosDosBoletosDaEmpresa(EmpresaLocal empresaLocal, List<string> parceirosCodigos)
        {
            return _todosOsParceiros.ObterTodosPor(parceirosCodigos, empresaLocal?.BancoDeDados);
        }

        /// <summary>
        /// Applies only when EhBancoQuataInvestimentosCorrespondenteBradesco accepts the account's
        /// Banco together with the contract; otherwise nothing is added to the boleto or document.
        /// </summary>
        private void AtribuirDadosDoDocumentoParaOBancoQuataInvestimentosCorrespondenteBradesco(IContaCorrenteCobranca contaCorrente, ContratoBancario contrato, BoletoDeCobranca boletoDeCobranca, EmpresaLocal empresaLocal, DocumentoCobranca documentoDeCobranca)
        {
            if (!_servicoDeContratoBancario.EhBancoQuataInvestimentosCorrespondenteBradesco(contaCorrente.Banco, contrato)) return;
            this.PreencherDadosNfeSeNecessario(boletoDeCobranca, empresaLocal, documentoDeCobranca);
        }

        /// <summary>
        /// Same guard pattern, tested against the account's Banco alone with no contract.
        /// </summary>
        private void AtribuirDadosDoDocumentoParaOBancoIndustrial(IContaCorrenteCobranca contaCorrente, BoletoDeCobranca boletoDeCobranca, EmpresaLocal empresaLocal, DocumentoCobranca documentoDeCobranca)
        {
            if (!_servicoDeContratoBancario.EhBancoIndustrial(contaCorrente.Banco)) return;
            this.PreencherDadosNfeSeNecessario(boletoDeCobranca, empresaLocal, documentoDeCobranca);
        }

        /// <summary>
        /// Needs both the account's Banco and the contract to pass
        /// EhBancoRnxFdicCorrespondenteBradesco before the NF-e data step runs.
        /// </summary>
        private void AtribuirDadosDoDocumentoParaOBancoRnxFdicCorrespondenteBradesco(IContaCorrenteCobranca contaCorrente, ContratoBancario contrato, BoletoDeCobranca boletoDeCobranca, EmpresaLocal empresaLocal, DocumentoCobranca documentoDeCobranca)
        {
            if (!_servicoDeContratoBancario.EhBancoRnxFdicCorrespondenteBradesco(contaCorrente.Banco, contrato)) return;
            this.PreencherDadosNfeSeNecessario(boletoDeCobranca, empresaLocal, documentoDeCobranca);
        }

        /// <summary>
        /// The guard calls EhBancoDaycoval, so the check follows that method rather than the
        /// spelling in this method's name.
        /// </summary>
        private void AtribuirDadosDoDocumentoParaOBancoDycoval(IContaCorrenteCobranca contaCorrente, BoletoDeCobranca boletoDeCobranca, EmpresaLocal empresaLocal, DocumentoCobranca documentoDeCobranca)
        {
            if (!_servicoDeContratoBancario.EhBancoDaycoval(contaCorrente.Banco)) return;
            this.PreencherDadosNfeSeNecessario(boletoDeCobranca, empresaLocal, documentoDeCobranca);
        }

        /// <summary>
        /// Runs the NF-e data step only when EhBancoDycovalCorrespondenteBradesco accepts the bank
        /// and contract.
        /// </summary>
        private void AtribuirDadosDoDocumentoParaOBancoDycovalCorrespondenteBradesco(IContaCorrenteCobranca contaCorrente, ContratoBancario contrato, BoletoDeCobranca boletoDeCobranca, EmpresaLocal empresaLocal, DocumentoCobranca documentoDeCobranca)
        {
            if (!_servicoDeContratoBancario.EhBancoDycovalCorrespondenteBradesco(contaCorrente.Banco, contrato)) return;
            this.PreencherDadosNfeSeNecessario(boletoDeCobranca, empresaLocal, documentoDeCobranca);
        }

        /// <summary>
        /// Same shape as the other correspondent checks, using
        /// EhBancoPineBancoCorrespondenteBradesco.
        /// </summary>
        private void AtribuirDadosDoDocumentoParaOBancoPineCorrespondenteBradesco(IContaCorrenteCobranca contaCorrente, ContratoBancario contrato, BoletoDeCobranca boletoDeCobranca, EmpresaLocal empresaLocal, DocumentoCobranca documentoDeCobranca)
        {
            if (!_servicoDeContratoBancario.EhBancoPineBancoCorrespondenteBradesco(contaCorrente.Banco, contrato)) return;
            PreencherDadosNfeSeNecessario(boletoDeCobranca, empresaLocal, documentoDeCobranca);
        }

        /// <summary>
        /// Runs only for an Itau account, identified by BancoNumero, whose contract enables
        /// GerarMensagem7FrenteBoleto. It then appends the document's user fields, the document
        /// number and the contract's OutrasInformacoes1 to CamposBoleto.
        /// </summary>
        private void ObterDadosMensagem7FrenteBoletoItauNf(IContaCorrenteCobranca contaCorrente, ContratoBancario contrato, BoletoDeCobranca boletoDeCobranca, EmpresaLocal empresaLocal, DocumentoCobranca documentoDeCobranca)
        {
            if (!_servicoDeContratoBancario.EhBancoItau(contaCorrente.BancoNumero) || !contrato.GerarMensagem7FrenteBoleto)
                return;

            // These four user-defined fields are the ones requested from the source document.
            var camposUsuario = new List<string>() { "U_IB_Info01", "U_IB_Info02", "U_IB_Info03", "U_IB_Info04" };

            // The source document is identified by the boleto's DocumentoId and TipoDeDocumento.
            var idDoDocumento = new IdDoDocumento()
            {
                DocumentoId = boletoDeCobranca.DocumentoId,
                TipoDoDocumento = boletoDeCobranca.TipoDeDocumento,
            };

            var documento = _todosOsDocumentosDoSap.ObterComCampoDeUsuario(empresaLocal, idDoDocumento, camposUsuario.ToArray());
            // A missing document fails the boleto with an error that gives the id and the type
            // description, instead of producing a boleto without the message.
            if (documento == null)
                throw new Exception($"Documento [{boletoDeCobranca.DocumentoId}]  do tipo [{boletoDeCobranca.TipoDeDocumentoEnum.GetDescription()}] não encontrado no SAP");

            // Each returned user field is appended under its own key. Existing entries with the
            // same Nome are not replaced.
            foreach (var campoUsuario in documento.CamposDeUsuario)
            {
                documentoDeCobranca.CamposBoleto.Add(new MeusCampos()
                {
                    Nome = campoUsuario.Key,
                    Valor = campoUsuario.Value,
                });
            }

            // The number is taken from ChecaBoletosAgrupadosUsuarioDoNumeroDeDocumento, so grouped
            // boletos can show a different value from the single document's number.
            string numeroDocumentoTrataBoletosAgrupados = ChecaBoletosAgrupadosUsuarioDoNumeroDeDocumento(contrato, boletoDeCobranca, empresaLocal);

            documentoDeCobranca.CamposBoleto.Add(new MeusCampos()
            {
                Nome = "NumeroDoDocumento",
                Valor = numeroDocumentoTrataBoletosAgrupados,
            });

            // Uses the contract's OutrasInformacoes1, while the NFS-e method below takes the value
            // of the same name from the bank account.
            documentoDeCobranca.CamposBoleto.Add(new MeusCampos()
            {
                Nome = "OutrasInformacoes1",
                Valor = contrato.OutrasInformacoes1,
            });
        }

        /// <summary>
        /// Runs only for an Itau account of a company with UsaTaxNfse enabled. It appends the
        /// service invoice's issuer, taker, tax and amount data to CamposBoleto, one entry per
        /// field, in a fixed order.
        /// </summary>
        private void ObterDadosMensagemCustomizadaItauNfse(IContaCorrenteCobranca contaCorrente, BoletoDeCobranca boletoDeCobranca, EmpresaLocal empresaLocal, DocumentoCobranca documentoDeCobranca)
        {
            if (!_servicoDeContratoBancario.EhBancoItau(contaCorrente.BancoNumero) || empresaLocal.UsaTaxNfse == false)
                return;

            // The invoice is fetched by company, document type and DocumentoId; a missing invoice
            // throws with the DocEntry.
            var documento = _todosOsTaxOneDocumento.ObterPor(empresaLocal, boletoDeCobranca.TipoDeDocumento, boletoDeCobranca.DocumentoId);
            if (documento == null)
                throw new Exception($"Nota Fiscal de DocEntry[{boletoDeCobranca.DocumentoId}] não encontrada no TaxOne");

            // CodigoFlash is the only entry that comes from the account; every later entry is
            // copied from the invoice.
            documentoDeCobranca.CamposBoleto.Add(new MeusCampos
            {
                Nome = "CodigoFlash",
                Valor = contaCorrente.OutrasInformacoes1,
            });

            // From here on, each invoice property is added under a Nome equal to the property
            // name, with no change to its value.
            documentoDeCobranca.CamposBoleto.Add(new MeusCampos
            {
                Nome = "Discriminacao",
                Valor = documento.Discriminacao,
            });

            documentoDeCobranca.CamposBoleto.Add(new MeusCampos
            {
                Nome = "CnpjPrestador",
                Valor = documento.CnpjPrestador,
            });

            documentoDeCobranca.CamposBoleto.Add(new MeusCampos
            {
                Nome = "SerialNfSe",
                Valor = documento.SerialNfSe,
            });

            // The date is passed on as the invoice object holds it, with no formatting applied
            // here.
            documentoDeCobranca.CamposBoleto.Add(new MeusCampos
            {
                Nome = "DataDeEmissao",
                Valor = documento.DataDeEmissao,
            });

            documentoDeCobranca.CamposBoleto.Add(new MeusCampos
            {
                Nome = "NumeroRps",
                Valor = documento.NumeroRps,
            });

            documentoDeCobranca.CamposBoleto.Add(new MeusCampos
            {
                Nome = "ChaveNfe",
                Valor = documento.ChaveNfe,
            });

            documentoDeCobranca.CamposBoleto.Add(new MeusCampos
            {
                Nome = "InscricaoMunicipalPrestador",
                Valor = documento.InscricaoMunicipalPrestador,
            });

            documentoDeCobranca.CamposBoleto.Add(new MeusCampos
            {
                Nome = "RazaoSocialPrestador",
                Valor = documento.RazaoSocialPrestador,
            });

            documentoDeCobranca.CamposBoleto.Add(new MeusCampos
            {
                Nome = "EnderecoPrestador",
                Valor = documento.EnderecoPrestador,
            });

            documentoDeCobranca.CamposBoleto.Add(new MeusCampos
            {
                Nome = "MunicipioPrestador",
                Valor = documento.MunicipioPrestador,
            });

            documentoDeCobranca.CamposBoleto.Add(new MeusCampos
            {
                Nome = "UfPrestador",
                Valor = documento.UfPrestador,
            });

            documentoDeCobranca.CamposBoleto.Add(new MeusCampos
            {
                Nome = "IbgePrestador",
                Valor = documento.IbgePrestador,
            });

            documentoDeCobranca.CamposBoleto.Add(new MeusCampos
            {
                Nome = "CepPrestador",
                Valor = documento.CepPrestador,
            });

            documentoDeCobranca.CamposBoleto.Add(new MeusCampos
            {
                Nome = "TelefonePrestador",
                Valor = documento.TelefonePrestador,
            });

            // The entries from here to EmailTomador describe the invoice's taker, just as the
            // earlier group described the issuer.
            documentoDeCobranca.CamposBoleto.Add(new MeusCampos
            {
                Nome = "CpfCnpjTomador",
                Valor = documento.CpfCnpjTomador,
            });

            documentoDeCobranca.CamposBoleto.Add(new MeusCampos
            {
                Nome = "InscricaoMunicipalTomador",
                Valor = documento.InscricaoMunicipalTomador,
            });

            documentoDeCobranca.CamposBoleto.Add(new MeusCampos
            {
                Nome = "RazaoSocialTomador",
                Valor = documento.RazaoSocialTomador,
            });

            documentoDeCobranca.CamposBoleto.Add(new MeusCampos
            {
                Nome = "LogradouroTomador",
                Valor = documento.LogradouroTomador,
            });

            documentoDeCobranca.CamposBoleto.Add(new MeusCampos
            {
                Nome = "NumeroEnderecoTomador",
                Valor = documento.NumeroEnderecoTomador,
            });

            documentoDeCobranca.CamposBoleto.Add(new MeusCampos
            {
                Nome = "BairroTomador",
                Valor = documento.BairroTomador,
            });

            documentoDeCobranca.CamposBoleto.Add(new MeusCampos
            {
                Nome = "CidadeTomador",
                Valor = documento.CidadeTomador,
            });

            documentoDeCobranca.CamposBoleto.Add(new MeusCampos
            {
                Nome = "UfTomador",
                Valor = documento.UfTomador,
            });

            documentoDeCobranca.CamposBoleto.Add(new MeusCampos
            {
                Nome = "IbgeTomador",
                Valor = documento.IbgeTomador,
            });

            documentoDeCobranca.CamposBoleto.Add(new MeusCampos
            {
                Nome = "CepTomador",
                Valor = documento.CepTomador,
            });

            documentoDeCobranca.CamposBoleto.Add(new MeusCampos
            {
                Nome = "TelefoneTomador",
                Valor = documento.TelefoneTomador,
            });

            documentoDeCobranca.CamposBoleto.Add(new MeusCampos
            {
                Nome = "EmailTomador",
                Valor = documento.EmailTomador,
            });

            documentoDeCobranca.CamposBoleto.Add(new MeusCampos
            {
                Nome = "ItemListaServico",
                Valor = documento.ItemListaServico,
            });

            // Tax amounts, deductions and discounts are copied as provided by the invoice, with no
            // arithmetic done here.
            documentoDeCobranca.CamposBoleto.Add(new MeusCampos
            {
                Nome = "ValorPis",
                Valor = documento.ValorPis,
            });

            documentoDeCobranca.CamposBoleto.Add(new MeusCampos
            {
                Nome = "ValorCofins",
                Valor = documento.ValorCofins,
            });

            documentoDeCobranca.CamposBoleto.Add(new MeusCampos
            {
                Nome = "ValorIr",
                Valor = documento.ValorIr,
            });

            documentoDeCobranca.CamposBoleto.Add(new MeusCampos
            {
                Nome = "ValorInss",
                Valor = documento.ValorInss,
            });

            documentoDeCobranca.CamposBoleto.Add(new MeusCampos
            {
                Nome = "ValorCsll",
                Valor = documento.ValorCsll,
            });

            documentoDeCobranca.CamposBoleto.Add(new MeusCampos
            {
                Nome = "ValorDeducoes",
                Valor = documento.ValorDeducoes,
            });

            documentoDeCobranca.CamposBoleto.Add(new MeusCampos
            {
                Nome = "ValorDescontoIncondicionado",
                Valor = documento.ValorDescontoIncondicionado,
            });

            documentoDeCobranca.CamposBoleto.Add(new MeusCampos
            {
                Nome = "ValorDescontoCondicionado",
                Valor = documento.ValorDescontoCondicionado,
            });

            documentoDeCobranca.CamposBoleto.Add(new MeusCampos
            {
                Nome = "ValorOutrasRetencoes",
                Valor = documento.ValorOutrasRetencoes,
            });

            documentoDeCobranca.CamposBoleto.Add(new MeusCampos
            {
                Nome = "ValorServico",
                Valor = documento.ValorServico,
            });

            documentoDeCobranca.CamposBoleto.Add(new MeusCampos
            {
                Nome = "ValorLiquido",
                Valor = documento.ValorLiquido,
            });

            documentoDeCobranca.CamposBoleto.Add(new MeusCampos
            {
                Nome = "ValorAliquotaIss",
                Valor = documento.ValorAliquotaIss,
            });

            documentoDeCobranca.CamposBoleto.Add(new MeusCampos
            {
                Nome = "ValorIss",
                Valor = documento.ValorIss,
            });

            // IssRetido is the last entry added; nothing is returned, and the list grows by this
            // method's fixed set of entries on each call.
            documentoDeCobranca.CamposBoleto.Add(new MeusCampos
            {
                Nome = "IssRetido",
                Valor = documento.IssRetido,
            });
        }

        /// <summary>
        /// Accepts either the Daycoval-as-Itau-correspondent case, which also needs the contract,
        /// or plain Daycoval by bank alone, before the shared NF-e data step runs.
        /// </summary>
        private void AtribuirDadosDoDocumentoParaOBancoDaycovalOuDaycovalCorrespondenteItau(IContaCorrenteCobranca contaCorrente, ContratoBancario contrato, BoletoDeCobranca boletoDeCobranca, EmpresaLocal empresaLocal, DocumentoCobranca documentoDeCobranca)
        {
            if (!_servicoDeContratoBancario.EhBancoDaycovalCorrespondenteItau(contaCorrente.Banco, contrato)
                   && !_servicoDeContratoBancario.EhBancoDaycoval(contaCorrente.Banco))
                return;

            this.PreencherDadosNfeSeNecessario(boletoDeCobranca, empresaLocal, documentoDeCobranca);
        }
    }
}
