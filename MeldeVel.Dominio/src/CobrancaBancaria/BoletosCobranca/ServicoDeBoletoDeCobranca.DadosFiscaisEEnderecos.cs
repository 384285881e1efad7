/*
 * Attaches fiscal data and payment addresses to the partners of a batch of collection slips,
 * handling each company's slips separately and skipping slips whose company is not in the local
 * company list. One path keys the caller's dictionary by slip code: notes take the address and tax
 * ids from their outgoing document, while manual accounting entries and standalone slips take them
 * from the partner registry. The other path keys the dictionary by company code and uses registry
 * data for every partner. Both paths can link final beneficiaries depending on configuration. Both
 * fill bank accounts only for debit-layout remittances, and they write with Dictionary.Add, so a
 * key that is already present throws.
 */
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo.Documentos;
using System;
using System.Collections.Generic;
using System.Linq; 
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    public partial class ServicoDeBoletoDeCobranca : IServicoDeBoletoDeCobranca
    {        
        /// <summary>
        /// Gives each slip its own one-element list holding a copy of its partner, so that two
        /// slips for the same partner can carry different document addresses.
        /// </summary>
        private void ObterDadosFiscaisEEnderecoDoDocumentoDeSaida(List<BoletoDeCobranca> boletosDeCobrancas, 
                                                                  List<EmpresaLocal> empresasLocal, 
                                                                  Dictionary<int, List<Parceiro>> dicParceiros, 
                                                                  ContratoBancario contrato)
        {
            var boletosPorEmpresa = boletosDeCobrancas.GroupBy(g => g.EmpresaId).ToList();
            // Stays empty unless the consolidator setting is on; when it is on, the list is
            // replaced for every company, so beneficiaries never leak from one company into the
            // next.
            List<Parceiro> beneficiariosFinal = new();

            foreach (var boletosDaEmpresa in boletosPorEmpresa)
            {
                var empresaLocal = empresasLocal.FirstOrDefault(e => e.Codigo == boletosDaEmpresa.Key);

                if (empresaLocal == null)
                    continue;

                // Distinct partner codes of this company's slips, used for every registry lookup
                // below.
                var codigosDeParceiros = boletosDaEmpresa.GroupBy(p => p.ParceiroCodigo).Select(x => x.Key).ToList();

                if (_configuracaoGeral.UsarConsolidadorDocumentoComoPagadorBoleto) 
                {
                    var beneficiariosCodigos = boletosDaEmpresa.Where(x => !string.IsNullOrEmpty(x.BeneficiarioFinalCodigo))
                        .GroupBy(p => p.BeneficiarioFinalCodigo).Select(x => x.Key).ToList();

                    beneficiariosFinal = ObterParceirosBeneficiariosComEnderecoEDadosFiscais(beneficiariosCodigos, empresaLocal);
                }

                var parceiros = ObterParceirosDosBoletosDaEmpresa(empresaLocal, codigosDeParceiros);

                // Runs before the copies are taken further down, so any accounts loaded here are
                // carried into each slip's partner copy.
                PreencherContasBancariasDosParceirosSeNecessario(contrato, codigosDeParceiros, empresaLocal, parceiros);

                // These two types have no outgoing document, so their data comes from the
                // registry; every other slip type is treated as a note.
                var tipoDeDocumento = new List<TipoDeDocumentoDeBoletoEnum> { TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual, TipoDeDocumentoDeBoletoEnum.BoletoAvulso };

                var notas = boletosDaEmpresa.Where(b => !tipoDeDocumento.Contains(b.TipoDeDocumentoEnum)).ToList();

                if (notas.Any())
                {
                    var parceirosCodigosNotas = notas.GroupBy(c => c.ParceiroCodigo).Select(p => p.Key).ToList();

                    var parceirosNotas = parceiros.Where(p => parceirosCodigosNotas.Contains(p.Codigo)).ToList();

                    var idsBoletosDasNotas = notas.Select(b => b.Codigo).ToList();

                    // Slips with grouped installments hold several documents, so their document
                    // ids are read from the installment records instead of from the slip itself.
                    var idsBoletosDasNotasAgrupadas = notas.Where(b => b.ParcelasAgrupadas).Select(b => b.Codigo).ToList();

                    var parcelasDasNotasAgrupadas = _todosOsBoletoDeCobrancaParcela.ObterPor(idsBoletosDasNotasAgrupadas);

                    // Builds one lightweight slip per distinct (slip, document type, document id)
                    // found in the installments; these records are used only to look up addresses.
                    var boletosIdDocumento = parcelasDasNotasAgrupadas.GroupBy(x => new { x.BoletoId, x.TipoDocumento, x.DocumentoId})
                        .Select(x => new BoletoDeCobranca
                        { Codigo = x.Key.BoletoId, TipoDeDocumento = x.Key.TipoDocumento, DocumentoId = x.Key.DocumentoId})
                        .ToList();

                    // Slips without grouped installments contribute their own document reference,
                    // with duplicates removed in the same way.
                    var boletosIdDocumentoNaoAgrupados = notas.Where(b => !b.ParcelasAgrupadas)
                        .GroupBy(x => new { x.Codigo, x.TipoDeDocumento, x.DocumentoId})
                        .Select(x => new BoletoDeCobranca
                        { Codigo = x.Key.Codigo, TipoDeDocumento = x.Key.TipoDeDocumento, DocumentoId = x.Key.DocumentoId})
                        .Where(b => idsBoletosDasNotas.Contains(b.Codigo))
                        .ToList();

                    if (boletosIdDocumentoNaoAgrupados.Any())
                        boletosIdDocumento.AddRange(boletosIdDocumentoNaoAgrupados);

                    // A single query per company fetches the document addresses for every
                    // collected document id.
                    var documentoEndereco = _todosOsDocumentoDoSapEnderecoPagamento.ObterPor(empresaLocal, boletosIdDocumento
                        .Select(x => new IdDoDocumento
                        { DocumentoId = x.DocumentoId, TipoDoDocumento = x.TipoDeDocumento }).ToList());

                    notas.ForEach(b =>
                    {
                        // A slip whose partner was not loaded for this company is skipped and gets
                        // no dictionary entry.
                        var parceiro = parceirosNotas.FirstOrDefault(p => p.Codigo == b.ParceiroCodigo).Copy();
                        if (parceiro is null) return;

                        // The matched beneficiary goes on the copy only, so other slips of the
                        // same partner are not affected.
                        if (beneficiariosFinal.Any())
                        {
                            var beneficiario = beneficiariosFinal.FirstOrDefault(x => x.Codigo == b.BeneficiarioFinalCodigo);

                            if (beneficiario is not null)
                            {
                                parceiro.ParceiroVinculado = beneficiario;
                            }
                        }

                        // Takes the first document reference that has this slip's code; for a
                        // grouped slip with several documents, only that first document supplies
                        // the address.
                        var boletoIsDoc = boletosIdDocumento.FirstOrDefault(f => f.Codigo == b.Codigo);
                        if (boletoIsDoc is null) return;

                        // A match needs both the document id and the type, because ids can repeat
                        // across document types.
                        var end = documentoEndereco.FirstOrDefault(f => f.DocumentoId == boletoIsDoc.DocumentoId && f.TipoDocumento == boletoIsDoc.TipoDeDocumento);
                        // With no document address, the slip is left out of the dictionary, even
                        // though its partner was found.
                        if (end is null) return;

                        // The address data comes from the document, but the address code is the
                        // partner's default payment address code, which links the two.
                        var endereco = new EnderecoDoParceiro
                        {
                            TipoDeEnderecoEnum = TiposDeEndereco.TipoDeEnderecoEnum.Pagamento,
                            Numero = end.Numero,
                            Bairro = end.Bairro,
                            Cep = end.Cep,
                            Cidade = end.Municipio,
                            Estado = end.Estado,
                            Complemento = end.Complemento,
                            CodigoDoMunicipio = end.CodMunicipio,
                            Logradouro = end.Logradouro,
                            Pais = end.Pais,
                            TipoDeLogradouro = end.TipoEndereco,
                            CodigoDoEndereco = parceiro.CodigoDoEnderecoPadraoDePagamento,
                            CodigoDoParceiro = parceiro.Codigo
                        };

                        // The tax data is tagged as delivery type, the same tag the registry
                        // lookups use for fiscal data.
                        var dadosFiscais = new DadosFiscaisDoParceiro
                        {
                            TipoDeEnderecoEnum = TiposDeEndereco.TipoDeEnderecoEnum.Entrega,
                            Cnpj = end.Cnpj,
                            Cpf = end.Cpf,
                            CodigoDoParceiro = parceiro.Codigo
                        };

                        var listParceiro = new List<Parceiro> { parceiro };

                        PreencherDadosFiscaisEEnderecoDosParceiros(listParceiro, new List<DadosFiscaisDoParceiro> { dadosFiscais },
                            new List<EnderecoDoParceiro> { endereco });

                        // The key is the slip code; a slip code that is already present throws.
                        dicParceiros.Add(b.Codigo, listParceiro);
                    });
                }

                // Manual accounting entries and standalone slips: the registry data is loaded once
                // for their partners and then copied per slip.
                var lcmsOuBoletos = boletosDaEmpresa.Where(b => tipoDeDocumento.Contains(b.TipoDeDocumentoEnum)).ToList();

                if (!lcmsOuBoletos.Any()) continue;

                var codigosParceirosLcms = lcmsOuBoletos.GroupBy(c => c.ParceiroCodigo).Select(p => p.Key).ToList();

                var parceirosDosLcms = parceiros.Where(p => codigosParceirosLcms.Contains(p.Codigo)).ToList();

                var dadosFiscaisDosLcms = _todosOsDadosFiscaisDoParceiro.ObterTodosPor(codigosParceirosLcms, TiposDeEndereco.TipoDeEnderecoEnum.Entrega, empresaLocal.BancoDeDados);

                var enderecosDosLcms = _todosOsEnderecosDoParceiro.ObterTodosPor(codigosParceirosLcms, TiposDeEndereco.TipoDeEnderecoEnum.Pagamento, empresaLocal.BancoDeDados);

                PreencherDadosFiscaisEEnderecoDosParceiros(parceirosDosLcms, dadosFiscaisDosLcms, enderecosDosLcms);

                lcmsOuBoletos.ForEach(b =>
                {
                     // The copy is taken after filling, so each slip's entry carries the registry
                     // fiscal data and address.
                     var parceiro = parceirosDosLcms.FirstOrDefault(p => p.Codigo == b.ParceiroCodigo).Copy();
                     if (parceiro is null) return;

                     var listParceiro = new List<Parceiro> { parceiro };
                    
                     dicParceiros.Add(b.Codigo, listParceiro);
                });
            }
        }

        /// <summary>
        /// Loads beneficiary partners with their registry fiscal data and payment addresses; an
        /// empty code list returns an empty list without any query.
        /// </summary>
        private List<Parceiro> ObterParceirosBeneficiariosComEnderecoEDadosFiscais(List<string> parceirosCodigos, Dominio.CobrancaBancaria.Empresa.EmpresaLocal empresaLocal)
        {
            if (!parceirosCodigos.Any()) return new List<Parceiro>();

            List<Parceiro> parceirosDosBoletos = ObterParceirosDosBoletosDaEmpresa(empresaLocal, parceirosCodigos);

            var dadosFiscais = ObterDadosFiscaisDoParceiros(parceirosCodigos, empresaLocal);

            var enderecos = ObterEnderecosDosParceiros(parceirosCodigos, empresaLocal);

            PreencherDadosFiscaisEEnderecoDosParceiros(parceirosDosBoletos, dadosFiscais, enderecos);
            
            return parceirosDosBoletos;
        }

        /// <summary>
        /// Per-company variant: all partners of a company, together with any beneficiaries, share
        /// one list stored under the company code.
        /// </summary>
        private void ObterDadosFiscaisEEnderecoDoParceiro(List<BoletoDeCobranca> boletosDeCobrancas, List<EmpresaLocal> empresasLocal, Dictionary<int, List<Parceiro>> dicParceiros, ContratoBancario contrato)
        {
            var boletosPorEmpresa = boletosDeCobrancas.GroupBy(g => g.EmpresaId).ToList();

            foreach (var boletosDaEmpresa in boletosPorEmpresa)
            {
                var empresaLocal = empresasLocal.FirstOrDefault(e => e.Codigo == boletosDaEmpresa.Key);

                if (empresaLocal == null) continue;

                var parceirosCodigos = boletosDaEmpresa.GroupBy(p => p.ParceiroCodigo).Select(x => x.Key).ToList();

                List<Parceiro> parceirosDosBoletos = ObterParceirosDosBoletosDaEmpresa(empresaLocal, parceirosCodigos);

                PreencherContasBancariasDosParceirosSeNecessario(contrato, parceirosCodigos, empresaLocal, parceirosDosBoletos);

                // The fiscal data and addresses are fetched for all partners at once and applied
                // together with the beneficiaries' data below.
                var dadosFiscais = ObterDadosFiscaisDoParceiros(parceirosCodigos, empresaLocal);

                var enderecosDosParceiros = ObterEnderecosDosParceiros(parceirosCodigos, empresaLocal);

                // Either setting brings in beneficiaries here, whereas the document path checks
                // only the consolidator setting.
                if (_configuracaoGeral.UsarConsolidadorDocumentoComoPagadorBoleto || _configuracaoGeral.DefinirDadosPagadorDoBoletoNoEnderecoPn)
                {
                    var beneficiariosCodigos = boletosDaEmpresa.Where(x => !string.IsNullOrEmpty(x.BeneficiarioFinalCodigo))
                        .GroupBy(p => p.BeneficiarioFinalCodigo).Select(x => x.Key).ToList();

                    var beneficiariosFinal = ObterParceirosBeneficiariosComEnderecoEDadosFiscais(beneficiariosCodigos, empresaLocal);

                    // Beneficiaries join the same partner list, so the dictionary entry holds both
                    // payers and beneficiaries.
                    parceirosDosBoletos.AddRange(beneficiariosFinal);

                    // The beneficiaries' own fiscal data and default payment address are added to
                    // the lists passed to the fill call below, so refilling those partners keeps
                    // the same data.
                    beneficiariosFinal.ForEach(f =>
                    {
                        dadosFiscais.Add(f.DadosFiscais);
                        enderecosDosParceiros.Add(f.EnderecoPadraoPagamento);
                    });
                }

                PreencherDadosFiscaisEEnderecoDosParceiros(parceirosDosBoletos, dadosFiscais, enderecosDosParceiros);

                // A company code that is already a key throws.
                dicParceiros.Add(boletosDaEmpresa.Key, parceirosDosBoletos);
            }
        }

        /// <summary>
        /// Registry payment addresses for the given partners, read from the company's database.
        /// </summary>
        private List<EnderecoDoParceiro> ObterEnderecosDosParceiros(List<string> parceirosCodigos, EmpresaLocal empresaLocal)
        {
            return _todosOsEnderecosDoParceiro.ObterTodosPor(parceirosCodigos, TiposDeEndereco.TipoDeEnderecoEnum.Pagamento, empresaLocal.BancoDeDados);
        }

        /// <summary>
        /// Registry fiscal data for the given partners, stored under the delivery address type in
        /// the company's database.
        /// </summary>
        private List<DadosFiscaisDoParceiro> ObterDadosFiscaisDoParceiros(List<string> parceirosCodigos, EmpresaLocal empresaLocal)
        {
            return _todosOsDadosFiscaisDoParceiro.ObterTodosPor(parceirosCodigos,
                 TiposDeEndereco.TipoDeEnderecoEnum.Entrega,
                 empresaLocal.BancoDeDados);
        }

        /// <summary>
        /// Loads bank accounts only when the layout name, in upper case, contains the debit suffix
        /// and the operation is a remittance; otherwise the partners are left unchanged.
        /// </summary>
        private void PreencherContasBancariasDosParceirosSeNecessario(ContratoBancario contrato, List<string> parceirosCodigos,
            EmpresaLocal empresaLocal, List<Parceiro> parceiros)
        {
            if (contrato.LayoutDeRemessa.ToUpper().Contains(SufixoLayoutDebito) && EhRemessa)
            {
                List<ContaBancariaDoParceiro> contasDosParceiros =
                    _todasAsContasBancariasDoParceiro.ObterPor(parceirosCodigos, empresaLocal.BancoDeDados);

                // Each partner receives only its own accounts; if the query returned null, the ?.
                // operator sets each partner's accounts to null.
                parceiros.ForEach(p => p.ContasBancarias = contasDosParceiros?.Where(x => x.CodigoDoParceiro == p.Codigo).ToList());
            }
        }
    }
}
