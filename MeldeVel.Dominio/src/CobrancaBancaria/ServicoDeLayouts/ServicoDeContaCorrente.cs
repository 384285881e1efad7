/*
 * Builds banking collection data for a contract: the licence choices a bank offers, the licence
 * properties of a contract's remittance layout, and a filled-in current-account object for
 * billing. ObterLicencaBanco crosses the banks of a company database with the layouts of types 6
 * and 8 and returns one entry per bank, wallet and layout. ObterPropriedadeDaLicenca and
 * ObterContaCorrente both accept only contracts whose licence origin is OrigemBanco and throw
 * ExcessaoTipoLicencaNaoPermitida for any other origin. ObterContaCorrente does not create a new
 * account: it fills the single injected IContaCorrenteCobranca instance and returns it, so every
 * call overwrites the values left by the previous one. Several steps also change the given
 * contract, setting EmpresaId or adding a custom field.
 */
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.CobrancaBancaria.ServicoDeLayouts
{
    public class ServicoDeContaCorrente : IServicoDeContaCorrente
    {
        private readonly IServicoCobrancaLayout _servicoCobrancaLayout;
        private readonly IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        private readonly IServicoDeContratoBancario _servicoDeContratoBancario;
        private readonly ITodosOsBancos _todosOsBancos;
        private readonly IServicoDeFilial _servicoDeFilial;
        private readonly IContaCorrenteCobranca _contaCorrenteCobranca;
        private readonly ITodosOsEnumeradores _todosOsEnumeradores;
        /// <summary>
        /// Length of the convenio mask that switches on the extra custom field for Banco do Brasil
        /// accounts.
        /// </summary>
        private readonly int _tamanhoMascaraConvenio7Digitos = 7;
        /// <summary>
        /// Descricao of the custom field that carries the contract's Convenio value for Banco do
        /// Brasil accounts.
        /// </summary>
        private readonly string _valorDoCampoParaCodigoConvenioLiderDoBancoDoBrasil = "CodigoConvenioLider";

        /// <summary>
        /// A new Exception is built on each read, so each throw gets its own instance; the message
        /// names the description of OrigemArquivo.
        /// </summary>
        public Exception ExcessaoTipoLicencaNaoPermitida => new Exception($"Tipo de Licença origem [{OrigemDaLicencaDoContratoEnum.OrigemArquivo.GetDescription()}] não é mais permitido");

        public ServicoDeContaCorrente(ITodosOsBancos todosOsBancos, IContaCorrenteCobranca contaCorrenteCobranca,
                                      IServicoCobrancaLayout servicoCobrancaLayout, IServicoDeEmpresaLocal servicoDeEmpresaLocal,
                                      IServicoDeFilial servicoDeFilial, IServicoDeContratoBancario servicoDeContratoBancario,
                                      ITodosOsEnumeradores todosOsEnumeradores)
        {
            _todosOsBancos = todosOsBancos;
            _servicoDeFilial = servicoDeFilial;
            _contaCorrenteCobranca = contaCorrenteCobranca;
            _servicoCobrancaLayout = servicoCobrancaLayout;
            _servicoDeEmpresaLocal = servicoDeEmpresaLocal;
            _servicoDeContratoBancario = servicoDeContratoBancario;
            _todosOsEnumeradores = todosOsEnumeradores;
        }

        public List<ContratoBancarioLicencaBanco> ObterLicencaBanco(EmpresaLocal empresaLocal,
                                                                    string bancoCodigo = null, bool preencherCombo = false)
        {
            // With a bank code the list holds only that bank; without one it holds every bank of
            // the company's database.
            var bancos = !string.IsNullOrEmpty(bancoCodigo)
                             ? new List<Banco> { _todosOsBancos.ObterPor(bancoCodigo, empresaLocal.BancoDeDados) }
                             : _todosOsBancos.ObterTodosPor(empresaLocal.BancoDeDados);

            // Layout types 6 and 8 are always requested; the bank code, when given, narrows the
            // layouts to those of that bank.
            var layouts = string.IsNullOrEmpty(bancoCodigo)
                ? _servicoCobrancaLayout.ObterTodosPor(new List<int> { 6, 8 })
                : _servicoCobrancaLayout.ObterPor(new List<int> { 6, 8 }, bancoCodigo);

            var listaDeLicancaDoBanco = new List<ContratoBancarioLicencaBanco>();

            foreach (var layout in layouts)
            {
                // A layout can list several bank codes; codes with no match among the loaded banks
                // are skipped.
                foreach (var codigoDoBanco in layout.CodigosDeBanco)
                {
                    var banco = bancos.FirstOrDefault(b => b.Codigo == codigoDoBanco);

                    if (banco == null)
                        continue;

                    foreach (var carteira in layout.Carteiras)
                    {
                        // Deduplicates on bank, wallet and layout together, so repeated bank codes
                        // or wallets in one layout give one entry. For example, a layout listing
                        // two known banks and two wallets yields four entries.
                        if (listaDeLicancaDoBanco.Exists(x => x.BancoCodigo == banco.Codigo &&
                                                              x.Carteira == carteira.Codigo &&
                                                              x.LayoutCodigo == layout.CodigoDoLayout))
                            continue;

                        var licenca = new ContratoBancarioLicencaBanco
                        {
                            BancoCodigo = banco.Codigo,
                            BancoNome = banco.Nome,
                            Carteira = carteira.Codigo,
                            CarteiraNome = carteira.Nome,
                            FormatoBoleto = layout.FormatosDeBoleto.FirstOrDefault(),
                            LayoutCodigo = layout.CodigoDoLayout,
                            LayoutNome = layout.DescricaoDoLayout,
                            ModalidadeBoleto = (int)layout.ModalidadeDeBoleto
                        };

                        listaDeLicancaDoBanco.Add(licenca);
                    }
                }
            }

            // Runs before sorting and changes the entries in place, so the sorted copy carries the
            // descriptions too.
            PreencherCombo(preencherCombo, listaDeLicancaDoBanco);

            // The result is a new list ordered by bank code, then by wallet code.
            return listaDeLicancaDoBanco.OrderBy(l => l.BancoCodigo).ThenBy(l => l.Carteira).ToList();
        }

        /// <summary>
        /// Fills ModalidadeBoletoDescricao only when the caller asked for combo data and the list
        /// has entries.
        /// </summary>
        private void PreencherCombo(bool preencherCombo, List<ContratoBancarioLicencaBanco> listaDeLicancaDoBanco)
        {
            if (!preencherCombo)
                return;

            if (listaDeLicancaDoBanco == null || !listaDeLicancaDoBanco.Any())
                return;

            var modalidades = _todosOsEnumeradores.ObterTodos<ModalidadeDeBoletoEnum>();

            listaDeLicancaDoBanco.ForEach(
                licenca =>
                {
                    // Matches on the enum ID converted to int. For example, a licence with
                    // ModalidadeBoleto 1 and an enum entry with ID 1 and Description "X" gets "1 -
                    // X"; with no match both parts are empty and the text is " - ".
                    var mod = modalidades.FirstOrDefault(x => x.ID.To<int>() == licenca.ModalidadeBoleto);
                    licenca.ModalidadeBoletoDescricao = $"{mod?.ID.To<int>()} - {mod?.Description}";
                });
        }

        public ContratoBancarioPropriedadeDaLicenca ObterPropriedadeDaLicenca(ContratoBancario contratoBancario, string arquivoDeLicenca = null,
                                                                              ContratoBancarioLicenca contratoBancarioLicenca = null, bool ehRemessa = false)
        {
            // Any origin other than OrigemBanco falls through to the exception at the end.
            if (contratoBancario.OrigemDaLicencaEnum == OrigemDaLicencaDoContratoEnum.OrigemBanco)
            {
                // Looked up first, and this may set EmpresaId on the contract (see ObterCendente);
                // its name overwrites the cedente name produced by the conversion below.
                var cendente = ObterCendente(contratoBancario);

                // The layout code comes from the explicit licence when one is given, otherwise
                // from the contract's licence for its own modality.
                var layoutRemessa = ObterLayoutRemessa(contratoBancario, contratoBancarioLicenca);

                var layoutRemessaComRetorno = _servicoCobrancaLayout.ObterPor(layoutRemessa);

                // These assignments change the PropriedadeDaLicenca of the layout object returned
                // by the service before it is converted.
                layoutRemessaComRetorno.PropriedadeDaLicenca.AcoesDaRemessa = layoutRemessaComRetorno.ObterAcoesRemessa().ToList();
                layoutRemessaComRetorno.PropriedadeDaLicenca.Documentos = layoutRemessaComRetorno.ObterEspecieDocumento().ToList();

                // Remittance and return lists both hold just the one layout code, so a contract
                // from bank origin uses the same layout both ways.
                layoutRemessaComRetorno.PropriedadeDaLicenca.LayoutsDeRemessa = new List<string> { layoutRemessaComRetorno.CodigoDoLayout };
                layoutRemessaComRetorno.PropriedadeDaLicenca.LayoutsDeRetorno = new List<string> { layoutRemessaComRetorno.CodigoDoLayout };
                layoutRemessaComRetorno.PropriedadeDaLicenca.LayoutsDeBoleto = layoutRemessaComRetorno.FormatosDeBoleto;

                var contratoBancarioPropriedadeDaLicenca = ConvertePropriedadeDaLicencaEmContratoBancarioPropriedadeDaLicenca(layoutRemessaComRetorno.PropriedadeDaLicenca);

                contratoBancarioPropriedadeDaLicenca.NomeDoCedente = cendente.Nome;

                return contratoBancarioPropriedadeDaLicenca;
            }

            throw ExcessaoTipoLicencaNaoPermitida;
        }

        /// <summary>
        /// Without an explicit licence, takes the first of the contract's licences whose
        /// ModalidadeId equals the contract's; returns null when none matches.
        /// </summary>
        private static string ObterLayoutRemessa(ContratoBancario contratoBancario, ContratoBancarioLicenca contratoBancarioLicenca)
        {
            if (contratoBancarioLicenca != null)
                return contratoBancarioLicenca.LayoutRemessa;

            return contratoBancario.Licencas.FirstOrDefault(f => f.ModalidadeId == contratoBancario.ModalidadeId)
                                    ?.LayoutRemessa;
        }

        public IContaCorrenteCobranca ObterContaCorrente(ContratoBancario contratoBancario, int modalidadeId,
                                                         bool ehRemessa = false, string acaoDaRemessa = null, bool ehGeracao = false,
                                                         string codigoLayout = null)
        {
            // The first licence with the requested modality wins; when there is none, the
            // exception names the modality through the enum cast and the contract code.
            ContratoBancarioLicenca licenca = contratoBancario.Licencas.FirstOrDefault(x => x.ModalidadeId == modalidadeId);
            
            if (licenca == null)
                throw new Exception($"Não encontrado a licença para a modalidade [{(ModalidadeDeBoletoEnum)modalidadeId}] para o contrato [{contratoBancario.Codigo}]");

            // For a remittance, a bank for which EhBancoAbc is true and file origin, the licence
            // is swapped for the SemRegistro one; the check after this block still admits only
            // OrigemBanco.
            if (ehRemessa && _servicoDeContratoBancario.EhBancoAbc(contratoBancario.BancoNumero) &&
                contratoBancario.OrigemDaLicencaEnum == OrigemDaLicencaDoContratoEnum.OrigemArquivo)
            {
                licenca = contratoBancario.Licencas.FirstOrDefault(x => x.ModalidadeEnum == ModalidadeDeBoletoEnum.SemRegistro);
            }

            if (contratoBancario.OrigemDaLicencaEnum == OrigemDaLicencaDoContratoEnum.OrigemBanco)
                return ContaCorrenteCobrancaBanco(contratoBancario, licenca, ehRemessa, acaoDaRemessa, ehGeracao, null, false);

            throw ExcessaoTipoLicencaNaoPermitida;
        }

        /// <summary>
        /// Splits agency and account on '-'. Agency "1234-5" gives check digit "5", but
        /// NumeroDaAgencia keeps the whole "1234-5". Account "98765-0" gives number "98765" and
        /// digit "0"; "98765" alone gives an empty digit; a null account gives empty strings.
        /// </summary>
        private void PreencherContaCedente(IContaCorrenteCobranca contaCorrenteCobranca, ContratoBancario contratoBancario, ContratoBancarioLicenca licencaBanco)
        {
            var agencia = contratoBancario.Agencia?.Split('-');
            var agenciaDigitoVerificador = agencia != null && agencia.Length > 1 ? agencia[1] : "";

            var conta = contratoBancario.Conta?.Split('-');
            var contaNumero = conta != null && conta.Length > 0 ? conta[0] : "";
            var contaDigitoVerificador = conta != null && conta.Length > 1 ? conta[1] : "";

            contaCorrenteCobranca.ContaCedente = new IdentificacaoDaContaCorrente
            {
                CodigoDoBanco = licencaBanco?.BancoCodigo ?? "",
                NumeroDaAgencia = contratoBancario.Agencia ?? "",
                DigitoVerificadorDaAgencia = agenciaDigitoVerificador,
                NumeroDaConta = contaNumero,
                DigitoVerificadorDaConta = contaDigitoVerificador
            };
        }

        /// <summary>
        /// Requires that NossoNumeroInicial, NossoNumeroFinal and ProximoNossoNumero are all
        /// non-empty. For example, initial "1", final "" and next "5" throws.
        /// </summary>
        private void VarificaSeAsConfiguracoesDeNossoNumeroExiste(ContratoBancario contratoBancario)
        {
            if (contratoBancario == null)
                throw new ArgumentNullException(nameof(contratoBancario));

            var faltouConfiguracao =
                !(!string.IsNullOrEmpty(contratoBancario.NossoNumeroInicial) &&
                  !string.IsNullOrEmpty(contratoBancario.NossoNumeroFinal)) ||
                string.IsNullOrEmpty(contratoBancario.ProximoNossoNumero);

            if (faltouConfiguracao)
                throw new Exception("Os valores de nosso número devem sempre serem preenchidos, verifique o contrado!");
        }

        private void AtribuirMeusCampos(ContratoBancario contratoBancario, IContaCorrenteCobranca contaCorrenteCobranca)
        {
            var meusCampos = new List<IMeusCampos>();

            // Maps each custom field one to one, Descricao to Nome and Valor to Valor; duplicates
            // are kept as they are.
            contratoBancario.CampoCustomizados.ForEach(c =>
                                                       {
                                                           meusCampos.Add(new MeusCampos
                                                           {
                                                               Nome = c.Descricao,
                                                               Valor = c.Valor
                                                           });
                                                       });

            contaCorrenteCobranca.AtribuirCamposCustomizados(meusCampos);
        }

        /// <summary>
        /// Adds the convenio-leader field only for Banco do Brasil accounts whose convenio mask has
        /// exactly seven characters, and only once, because a field with that Descricao already
        /// present stops it. The field is added to the contract itself, so it persists on the
        /// contract object.
        /// </summary>
        private void VerificaNecessidadeDeAdicionarConvenioLiderParaOBancoDoBrasil(ContratoBancario contratoBancario, IContaCorrenteCobranca conta)
        {
            if (!_servicoDeContratoBancario.EhBancoDoBrasil(conta.Banco))
                return;

            if (conta.PropriedadeDaLicenca.ConvenioMascara.Length != _tamanhoMascaraConvenio7Digitos)
                return;

            // A missing list is replaced by an empty one so the existence check and Add below can
            // run.
            if (contratoBancario.CampoCustomizados == null)
                contratoBancario.CampoCustomizados = new List<ContratoBancarioCampoCustomizado>();

            if (contratoBancario.CampoCustomizados.Exists(x => x.Descricao == _valorDoCampoParaCodigoConvenioLiderDoBancoDoBrasil))
                return;

            contratoBancario.CampoCustomizados.Add(new ContratoBancarioCampoCustomizado
            {
                Descricao = _valorDoCampoParaCodigoConvenioLiderDoBancoDoBrasil,
                Valor = contratoBancario.Convenio
            });
        }

        /// <summary>
        /// When EmpresaId is 0 and an EmpresaLocal is attached, its Codigo is copied into the
        /// contract before the lookup, so the contract leaves with the id set.
        /// </summary>
        private IEntidadeBancaria ObterCendente(ContratoBancario contratoBancario)
        {
            if (contratoBancario.EmpresaId == 0 && contratoBancario.EmpresaLocal != null)
                contratoBancario.EmpresaId = contratoBancario.EmpresaLocal.Codigo;

            var empresaLocal = _servicoDeEmpresaLocal.ObterPor(contratoBancario.EmpresaId);

            return ObterCedenteEmpresa(empresaLocal);
        }

        public IEntidadeBancaria ObterCedenteEmpresa(EmpresaLocal empresaLocal)
        {
            // The cedente is the banking entity of the company's branch, found through
            // CodigoDaFilial.
            return _servicoDeFilial.ObterEntidadeFilial(empresaLocal.CodigoDaFilial);
        }

        /// <summary>
        /// Writes every value onto the shared _contaCorrenteCobranca field and returns that same
        /// instance.
        /// </summary>
        private IContaCorrenteCobranca ContaCorrenteCobrancaBanco(ContratoBancario contratoBancario, ContratoBancarioLicenca licencaBanco,
                                                                  bool ehRemessa, string acaoDaRemessa = null, bool ehGeracao = false, string codigolayout = null, bool ehAnaliseDeCredito = false)
        {
            _contaCorrenteCobranca.EhRemessa = ehRemessa;
            _contaCorrenteCobranca.EhGeracao = ehGeracao;
            // Set from the licence first; the credit-analysis branch below replaces it with the
            // given layout code.
            _contaCorrenteCobranca.LayoutDeCobranca = licencaBanco?.LayoutRemessa;
            _contaCorrenteCobranca.CodigoConvenio = contratoBancario.Convenio ?? "";
            _contaCorrenteCobranca.Carteira = new Carteira { Codigo = licencaBanco?.CarteiraCodigo };
            _contaCorrenteCobranca.LayoutDeBoleto = contratoBancario.LayoutDoBoleto;

            // Finds the boleto layout whose NomeFormato equals the contract's LayoutDoBoleto; with
            // no match the stream is null.
            _contaCorrenteCobranca.LayoutDeBoletoStream = contratoBancario.LayoutsBoleto.FirstOrDefault(x => x.NomeFormato == contratoBancario.LayoutDoBoleto)?.FormatoStream;

            // Credit analysis returns early with only the flags, layout, convenio, wallet and
            // boleto layout set; no cedente, bank or nosso-número data is filled and no checks
            // run.
            if(ehAnaliseDeCredito)
            {
                _contaCorrenteCobranca.LayoutDeCobranca = codigolayout;
                return _contaCorrenteCobranca;
            }  

            // The cedente account, bank and cedente are written before the nosso-número check, so
            // when that check throws the shared instance already holds these new values.
            PreencherContaCedente(_contaCorrenteCobranca, contratoBancario, licencaBanco);

            // The contract's bank number is passed for both of the first two arguments.
            _contaCorrenteCobranca.AtribuirBanco(contratoBancario.BancoNumero, contratoBancario.BancoNumero, contratoBancario.BancoNome);

            _contaCorrenteCobranca.Cedente = ObterCendente(contratoBancario);

            VarificaSeAsConfiguracoesDeNossoNumeroExiste(contratoBancario);

            _contaCorrenteCobranca.GerarQrCodePix = contratoBancario.GerarQrCodePix;
            _contaCorrenteCobranca.SacadorAvalistaLicenca = licencaBanco?.SacadorAvalista ?? "";
            _contaCorrenteCobranca.InicioNossoNumero = contratoBancario.NossoNumeroInicial ?? "";
            _contaCorrenteCobranca.FimNossoNumero = contratoBancario.NossoNumeroFinal ?? "";
            _contaCorrenteCobranca.UltimoNossoNumero = contratoBancario.ProximoNossoNumero ?? "";
            _contaCorrenteCobranca.AcaoRemessa = acaoDaRemessa ?? "";
            _contaCorrenteCobranca.OutrasInformacoes1 = contratoBancario.OutrasInformacoes1 ?? "";
            _contaCorrenteCobranca.OutrasInformacoes2 = contratoBancario.OutrasInformacoes2 ?? "";
            _contaCorrenteCobranca.OutrasInformacoes3 = contratoBancario.OutrasInformacoes3 ?? "";
            _contaCorrenteCobranca.ArquivoImagemCustomizadaBanco = contratoBancario.ArquivoImagemCustomizadaBanco;
            _contaCorrenteCobranca.UsarImagemBancoCustomizada = contratoBancario.UsarImagemBancoCustomizada;
            // A missing licence defaults the collection modality to ComRegistro.
            _contaCorrenteCobranca.ModalidadeDeCobranca = licencaBanco?.ModalidadeEnum ?? ModalidadeDeBoletoEnum.ComRegistro;
            _contaCorrenteCobranca.HabilitarDescontoAvancado = contratoBancario.HabilitarDescontoAvancado;
            _contaCorrenteCobranca.DescontoPorDiaDeAntecipacao = contratoBancario.DescontoPorDiaDeAntecipacao;
            _contaCorrenteCobranca.ArquivoLogotipo = contratoBancario.DiretorioLogomarcaEmpresa;
            _contaCorrenteCobranca.AlterarBeneficiarioBoleto = contratoBancario.AlterarBeneficiarioBoleto;
            _contaCorrenteCobranca.IdentificacaoBeneficiarioBoleto = contratoBancario.IdentificacaoBeneficiarioBoleto;
            _contaCorrenteCobranca.DescontoAvancado1Enum = contratoBancario.DescontoAvancado1Enum;
            _contaCorrenteCobranca.DescontoAvancado2Enum = contratoBancario.DescontoAvancado2Enum;
            _contaCorrenteCobranca.DescontoAvancado3Enum = contratoBancario.DescontoAvancado3Enum;

            // For bank number "604", a non-empty OutrasInformacoes on the licence replaces the
            // contract's OutrasInformacoes1 set above.
            if(contratoBancario.BancoNumero=="604" && !string.IsNullOrEmpty(licencaBanco?.OutrasInformacoes))
            {
                _contaCorrenteCobranca.OutrasInformacoes1 = licencaBanco.OutrasInformacoes;
            }

            _contaCorrenteCobranca.ImagemCampanha = new Imagem
            {
                Arquivo = contratoBancario.DiretorioImagemCampanha,
                Altura = contratoBancario.ImagemCampanhaAltura,
                Largura = contratoBancario.ImagemCampanhaLargura,
            };
      

            // Runs after all contract values are set. The two steps below come after it, and the
            // convenio-leader field is added before AtribuirMeusCampos so that it reaches the
            // account with the other custom fields.
            _contaCorrenteCobranca.CarregarLicenca();

            VerificaNecessidadeDeAdicionarConvenioLiderParaOBancoDoBrasil(contratoBancario, _contaCorrenteCobranca);

            AtribuirMeusCampos(contratoBancario, _contaCorrenteCobranca);

            return _contaCorrenteCobranca;
        }

        /// <summary>
        /// Copies the layout licence properties field by field into the contract form.
        /// NomeDoCedente becomes a single space when DescricaoDoCedente is null, though
        /// ObterPropriedadeDaLicenca overwrites it with the cedente name.
        /// </summary>
        private static ContratoBancarioPropriedadeDaLicenca ConvertePropriedadeDaLicencaEmContratoBancarioPropriedadeDaLicenca(IPropriedadeDaLicenca layoutPropriedadeLicenca)
                => new ContratoBancarioPropriedadeDaLicenca
                {
                    NossoNumeroMascara = layoutPropriedadeLicenca.NossoNumeroMascara,
                    BancoCodigo = layoutPropriedadeLicenca.BancoCodigo,
                    ContaMascara = layoutPropriedadeLicenca.ContaMascara,
                    ContaLabel = layoutPropriedadeLicenca.ContaLabel,
                    AgenciaMascara = layoutPropriedadeLicenca.AgenciaMascara,
                    AgenciaLabel = layoutPropriedadeLicenca.AgenciaLabel,
                    AcoesDeRemessa = layoutPropriedadeLicenca.AcoesDaRemessa,
                    BancoNumero = layoutPropriedadeLicenca.BancoNumero,
                    ConvenioLabel = layoutPropriedadeLicenca.ConvenioLabel,
                    ConvenioMascara = layoutPropriedadeLicenca.ConvenioMascara,
                    Documentos = layoutPropriedadeLicenca.Documentos,
                    LayoutsDeBoleto = layoutPropriedadeLicenca.LayoutsDeBoleto,
                    LayoutsDeRemessa = layoutPropriedadeLicenca.LayoutsDeRemessa,
                    LayoutsDeRetorno = layoutPropriedadeLicenca.LayoutsDeRetorno,
                    OutrasInformacao1Label = layoutPropriedadeLicenca.OutrasInformacao1Label,
                    OutrasInformacao1Mascara = layoutPropriedadeLicenca.OutrasInformacao1Mascara,
                    OutrasInformacao2Label = layoutPropriedadeLicenca.OutrasInformacao2Label,
                    OutrasInformacao2Mascara = layoutPropriedadeLicenca.OutrasInformacao2Mascara,
                    OutrasInformacao3Label = layoutPropriedadeLicenca.OutrasInformacao3Label,
                    OutrasInformacao3Mascara = layoutPropriedadeLicenca.OutrasInformacao3Mascara,
                    TemOutrasInformacoes = layoutPropriedadeLicenca.TemOutrasInformacoes,
                    NomeDoCedente = layoutPropriedadeLicenca.DescricaoDoCedente ?? " ",
                    TemSacadorAvalista = layoutPropriedadeLicenca.TemSacadorAvalista,
                    AlterarBeneficiario = layoutPropriedadeLicenca.AlterarBeneficiario,
                    ModalidadeDeBoleto = layoutPropriedadeLicenca.ModalidadeDeBoleto,
                    HabilitaChavePix = layoutPropriedadeLicenca.HabilitaChavePix
                };
    }
}
