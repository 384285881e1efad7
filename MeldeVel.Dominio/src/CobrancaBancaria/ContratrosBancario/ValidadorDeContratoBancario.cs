/*
 * Validates a ContratoBancario with FluentValidation, grouping rules into named rule sets so the
 * caller picks which checks run: "SALVAR" for saving, "Remover" for deletion and "CustodiaCheque"
 * for cheque custody accounts, plus one webhook rule outside any set. Most rules are plain
 * property checks or When-guarded blocks keyed on the contract's own flags, and the rest delegate
 * to the private predicates below the constructor. Several predicates query the injected
 * repositories, so one validation can read storage: user-field existence, the saved contract, and
 * whether boletos, remessas or retornos reference the contract code. Two predicates replace their
 * rule's error message at run time instead of relying on WithMessage.
 */
using System.Collections.Generic;
using System.Linq;
using FluentValidation;
using FluentValidation.Resources;
using FluentValidation.Validators;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca;
using MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Sbo.CamposDeUsuario;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public class
        ValidadorDeContratoBancario : AbstractValidator<ContratoBancario>
    {
        /// <summary>
        /// The injected collaborators are read only by the predicate methods, never by the rule
        /// definitions themselves, so each one is queried only when its rule actually runs.
        /// </summary>
        private readonly ITodosOsCamposDeUsuariosDoSap _todosOsCamposDeUsuariosDoSap;
        private readonly ITodosOsBoletosDeCobranca _todosOsBoletosDeCobranca;
        private readonly ITodasAsRemessaCobranca _todasAsRemessaDeCobranca;
        private readonly ITodosOsRetornoCobranca _todosOsRetornosDeCobranca;
        private readonly IEmpresaLogada _empresaLogada;
        private readonly ITodosOsContratoBancario _todosOsContratoBancario;

        public ValidadorDeContratoBancario(ITodosOsCamposDeUsuariosDoSap todosOsCamposDeUsuariosDoSap,
            ITodosOsBoletosDeCobranca todosOsBoletosDeCobranca,
            ITodasAsRemessaCobranca todasAsRemessaDeCobranca,
            ITodosOsRetornoCobranca todosOsRetornosDeCobranca,
            IEmpresaLogada empresaLogada,
            ITodosOsContratoBancario todosOsContratoBancario)
        {
            _todosOsCamposDeUsuariosDoSap = todosOsCamposDeUsuariosDoSap;
            _todosOsBoletosDeCobranca = todosOsBoletosDeCobranca;
            _todasAsRemessaDeCobranca = todasAsRemessaDeCobranca;
            _todosOsRetornosDeCobranca = todosOsRetornosDeCobranca;
            _empresaLogada = empresaLogada;
            _todosOsContratoBancario = todosOsContratoBancario;

            // Everything registered inside this lambda belongs to the "SALVAR" rule set, so it
            // runs only when the caller asks for that rule set by name.
            RuleSet("SALVAR", () =>
            {
                // NotEmpty fails when the value equals its type's default, so an unset identifier
                // is rejected along with null or blank values.
                RuleFor(c => c.ModalidadeId).NotEmpty().WithMessage("A modalidade de cobrança está inválida.");
                RuleFor(c => c.Descricao).NotEmpty().WithMessage("O campo [Descrição] não pode ficar em branco.");
                RuleFor(c => c.Aceite).NotEmpty().WithMessage("O campo [Aceite] está inválido .");
                RuleFor(c => c.SimboloDaMoeda).NotEmpty().WithMessage("O campo [Moeda] está inválido .");

                RuleFor(x => x.EmpresaId).NotEmpty().WithMessage("Não há empresa vinculada no contrato");
                // The predicate ignores the property value it receives and reads the contract
                // directly, so an imported contract (ViaImportacao) passes even with no payment
                // form.
                RuleFor(c => c.FormaDePagamento).Must(EhFormaDePagamentoValido).WithMessage("Não há Forma de Pagamento vinculada no contrato");
                RuleFor(c => c.Licencas).NotEmpty().WithMessage("Não há licenças cadastradas.");
                // No WithMessage here: SaoModalidadesLicencasValidas builds the message itself
                // when it fails. An empty list passes this rule because the NotEmpty rule above
                // already reports it.
                RuleFor(c => c.Licencas).Must(SaoModalidadesLicencasValidas);
                RuleFor(c => c.EspecieDeDocumento).NotEmpty().WithMessage("O campo [Espécie de Documento] está inválido .");
                RuleFor(x => x.BoletoIdentificadoPor).NotEmpty().WithMessage("O campo [Identificar através de] está selecionado com uma opção invalida.");
                // For the protest types listed in EhValidoDiasParaProtestoNegativacao any day
                // count passes; for every other type the days must be above zero.
                RuleFor(x => x.ProtestarEmDias).Must(EhValidoDiasParaProtestoNegativacao).WithMessage("O campo [Dias para protesto / Negativação] não informado.");

                // On a bool, NotEmpty fails for false, so when the bank issues the boleto
                // BancoGeraNossoNumero must be true.
                When(c => c.BancoEmiteBoleto, () =>
                {
                    RuleFor(c => c.BancoGeraNossoNumero).NotEmpty().WithMessage("Adição/Atualização não permitida para o contrato onde Banco Emite boleto e \"Nosso Número gerado pelo Banco\" \" estiver desmarcado\"");
                });
                When(c => !c.BancoEmiteBoleto, () =>
                {
                    // The rule targets the negated flag, so NotEmpty passes only when
                    // BancoGeraNossoNumero is false; together with the block above, the two flags
                    // must always match.
                    RuleFor(c => !c.BancoGeraNossoNumero).NotEmpty().WithMessage("Adição/Atualização não permitida para o contrato onde Empresa Emite boleto e \"Nosso Número gerado pelo Banco\" \" estiver marcado\"");

                });

                // A whole-object rule, so the predicate can read two fields at once. It runs only
                // when BancoGeraNossoNumero is true, and then passes only if boletos are
                // identified by NumeroControle and ImprimirBoletoSomenteAposConfirmado is true.
                RuleFor(c => c).Must(EhValidoNossoNumero)
                    .WithMessage("Adição/Atualização não permitida para o contrato com \"Nosso Número gerado pelo Banco\" quando a \"Identificação de Boletos\" for diferente de Número de Controle e flag de \"Só permitir imprimir/enviar após Confirmado\" estiver desmarcado\"")
                    .When(c => c.BancoGeraNossoNumero);

                RuleFor(c => c.LayoutDoBoleto).NotEmpty().WithMessage("O campo [Layout do Boleto] não pode ficar em branco.");
                RuleFor(c => c.LayoutDeRemessa).NotEmpty().WithMessage("O campo [Layout de Remessa] não pode ficar em branco.");
                RuleFor(c => c.LayoutDeRetorno).NotEmpty().WithMessage("O campo [Layout de Retorno] não pode ficar em branco.");
                RuleFor(c => c.DiretorioParaRemessa).NotEmpty().WithMessage("O campo [Directório de Remessa] não pode ficar em branco.");
                RuleFor(c => c.DiretorioParaRetorno).NotEmpty().WithMessage("O campo [Diretório de retorno] não pode ficar em branco.");
                RuleFor(c => c.NossoNumeroInicial).NotEmpty().WithMessage("O campo [Início Nosso Número] não pode ficar em branco.");
                RuleFor(c => c.NossoNumeroFinal).NotEmpty().WithMessage("O campo [Fim Nosso Número] não pode ficar em branco.");
                RuleFor(c => c.ProximoNossoNumero).NotEmpty().WithMessage("O campo [Próximo Nosso Número] não pode ficar em branco.");

                // Even with interest enabled, a name for the installment field is required only
                // when the due date comes from the installment user field.
                When(c => c.JurosBoletoAtivado, () =>
                {
                    RuleFor(c => c.JurosBoletoAtivado)
                        .Must(EValidoCampoDeUsuarioDaParcelaParaJurosDoBoleto)
                        .WithMessage("O campo [Nome do Campo na Parcela] não pode ficar em branco.");
                });

                // The predicate also sets the error message, listing the offending remittance
                // actions and their statuses.
                RuleFor(c => c.GerarRemessaAutomatica)
                    .Must(EhPermitidoProcessarAcoesDaRemessaAutomatico);

                // TemLicencaDescontada is passed as the condition, so the three accounting
                // accounts are required only when at least one licence has the Desconto modality.
                When(TemLicencaDescontada, () =>
                {
                    RuleFor(c => c.ContaContabilDesconto)
                        .NotEmpty()
                        .WithMessage("A conta contabil para desconto não foi preenchida.");

                    RuleFor(c => c.ContaContabilIof)
                        .NotEmpty()
                        .WithMessage("A conta contabil para IOF não foi preenchida.");

                    RuleFor(c => c.ContaContabilJuros)
                        .NotEmpty()
                        .WithMessage("A conta contabil para Juros não foi preenchida.");
                });

                // The checks below apply only to advanced discounts. Daily anticipation discounts
                // allow only the second slot to be used, day offsets may be zero but not negative,
                // and each user field is looked up in the table that matches its own slot's
                // discount type.
                When(c => c.HabilitarDescontoAvancado, () =>
                {
                    RuleFor(c => c.DescontoPorDiaDeAntecipacao)
                        .Must(EValidoDescontoPorDiaDeAntecipacao)
                        .WithMessage("Para desconto por antecipação diário preencher somente o segundo desconto");

                    RuleFor(c => c.DescontoAvancado1DiasVencimento)
                        .Must(EValidoDiasParaDescontoAvancado)
                        .WithMessage(
                            "[Desconto por Antecipação] Os dias antes do vencimento do primeiro campo não pode ser menor que zero.");

                    RuleFor(c => c.DescontoAvancado2DiasVencimento)
                        .Must(EValidoDiasParaDescontoAvancado)
                        .WithMessage(
                            "[Desconto por Antecipação] Os dias antes do vencimento do segundo campo não pode ser menor que zero.");
                    RuleFor(c => c.DescontoAvancado3DiasVencimento)
                        .Must(EValidoDiasParaDescontoAvancado)
                        .WithMessage(
                            "[Desconto por Antecipação] Os dias antes do vencimento do terceiro campo não pode ser menor que zero.");

                    // Each slot passes its own combo value (ComboDescontoAvancado1, 2 or 3) to
                    // ValidaCampoDeUsuario, so the table that is checked can differ from slot to
                    // slot.
                    RuleFor(c => c.DescontoAvancado1CampoDeUsuario)
                        .Must(EValidoCampoDeUsuarioParaDecontoAvancado1)
                        .WithMessage("[Desconto por Antecipação] Campo de usuário o primeiro campo não existe na tabela informada !");

                    RuleFor(c => c.DescontoAvancado2CampoDeUsuario)
                        .Must(EValidoCampoDeUsuarioParaDecontoAvancado2)
                        .WithMessage("[Desconto por Antecipação] Campo de usuário o segundo campo não existe na tabela informada !");

                    RuleFor(c => c.DescontoAvancado3CampoDeUsuario)
                        .Must(EValidoCampoDeUsuarioParaDecontoAvancado3)
                        .WithMessage("[Desconto por Antecipação] Campo de usuário o terceiro campo não existe na tabela informada !");
                });

                // EValidoOCentroDeCusto ignores the value it receives and checks all five fields
                // together. If all five are empty, all five rules fail and the same message is
                // reported once per field; if any one is filled, all five pass.
                When(c => c.HabilitaCentroDeCusto, () =>
                {
                    RuleFor(c => c.CentroDeLucro).Must(EValidoOCentroDeCusto).WithMessage("Deve ser preenchido pelo menos um centro de custo.");
                    RuleFor(c => c.CentroDeLucro2).Must(EValidoOCentroDeCusto).WithMessage("Deve ser preenchido pelo menos um centro de custo.");
                    RuleFor(c => c.CentroDeLucro3).Must(EValidoOCentroDeCusto).WithMessage("Deve ser preenchido pelo menos um centro de custo.");
                    RuleFor(c => c.CentroDeLucro4).Must(EValidoOCentroDeCusto).WithMessage("Deve ser preenchido pelo menos um centro de custo.");
                    RuleFor(c => c.CentroDeLucro5).Must(EValidoOCentroDeCusto).WithMessage("Deve ser preenchido pelo menos um centro de custo.");
                });

                When(c => c.DescontoAtivadoParaBoleto, () =>
                {
                    // The percentage bounds are enforced only for the PercentualFixo discount
                    // mode; any other mode passes whatever value is stored.
                    RuleFor(c => c.DescontoBoletoPercentual).Must(EValidoOPercentualDeDescontoDoBoleto).WithMessage("O desconto deve ser um número percentual maior que 0 e menor que 100.");
                    // A user-field name is looked up only for the header and installment
                    // percentage modes; any other mode passes.
                    RuleFor(c => c.DescontoBoletoCampoUsuario).Must(EValidoOCampoDeDescontoDoBoleto).WithMessage("O nome do campo de desconto é obrigatório.");
                });

                // The same predicate is attached to both account fields and checks both of them,
                // so a single bad pair makes both rules fail.
                RuleFor(c => c.ContaContabil).Must(EValidaAContaContabilEContaContabilDaBaixa).WithMessage("A conta contábil do banco não pode ser a mesma da conta de baixa.");
                RuleFor(c => c.ContaContabilBaixa).Must(EValidaAContaContabilEContaContabilDaBaixa).WithMessage("A conta contábil do banco não pode ser a mesma da conta de baixa.");

                // The per-company check runs only when the contract has at least one company, and
                // it is skipped entirely when NaoContabilizarRetorno is set.
                When(c => c.Empresas.Any(), () =>
                {
                    RuleFor(c => c.Empresas).Must(EhContaContabilBaixaValida)
                        .WithMessage("A conta contábil do banco não pode ser a mesma da conta de baixa para as empresas do contrato.");
                });

                When(c => c.ImprimirModeloFaturaComBoleto, () =>
                {
                    // The expression is a bool, so NotEmpty passes only when the invoice template
                    // stream has at least one byte.
                    RuleFor(c => c.RelatorioModeloFaturaStream.Length > 0)
                        .NotEmpty()
                        .WithMessage("Não é possível imprimir modelo de fatura junto com boleto sem configurar o layout da fatura");
                });

                When(c => c.AlterarBeneficiarioBoleto, () =>
                {
                    RuleFor(c => c.IdentificacaoBeneficiarioBoleto).NotEmpty()
                        .WithMessage("Identificação do Beneficiário do Boleto não pode ser vazia.");
                });

                When(c => c.UsarTagDestinatarioReciboPagador, () =>
                {
                    RuleFor(c => c.TagParaEnderecoDestinatario).NotEmpty()
                        .WithMessage("A tag de endereço de destinátario do boleto não pode ser vazia.");
                });

                When(c => c.RegistrarCyroNorApi, () =>
                {
                    // The same version check is reused for the webhook version below: null, blank
                    // and the exact string "0" fail.
                    RuleFor(c => c.VersaoApi).Must(EhVersaoApiValida)
                        .WithMessage(
                            "A versão da API não pode ser Zero [0] ");
                    // NotEmpty rejects the type's default value, which is what the "Zero" wording
                    // of the message refers to.
                    RuleFor(c => c.TipoAmbienteApi).NotEmpty()
                            .WithMessage(
                                "O tipo de ambiente da API não ser Zero [0] ");
                    // The rule passes only when the two flags differ. Inside this When,
                    // RegistrarCyroNorApi is true, so automatic shipment generation must be
                    // off.
                    RuleFor(c => c.RegistrarCyroNorApi).Must(EhValidoParaRegistrarBoletoPelaApiSemRemessa)
                            .WithMessage(
                                    "O Contrato não pode estar marcado ao mesmo tempo as opções " +
                                    "[Usar geração automática de Remessa pelo serviço] e [Registrar de boletos online via API] ");
                   
                });

                When(c => c.IntegracaoVanApi, () =>
                {
                    RuleFor(c => c.VanApiCodigo).NotEmpty()
                        .WithMessage(
                            "A VAN para integração via API não foi informada ");
                });

                // Runs on every save and loads the stored contract by Codigo. A new contract, or
                // one keeping its EmpresaId, passes; a changed company passes only if no boleto
                // references the contract.
                RuleFor(c => c).Must(ValidaEmpresaQuandoExisteBoletosVinculadosNoContrato)
                    .WithMessage("Empresa não pode ser alterada existem boletos relacionados com o contrato.");
            });

            // Deletion is blocked by linked records. Each predicate returns true when its
            // repository reports no record for the code, so each rule fails only when boletos,
            // remessas or retornos exist; all three checks run independently.
            RuleSet("Remover", () =>
            {
                RuleFor(c => c.Codigo).Must(ExisteBoletosVinculadosNoContrato)
                    .WithMessage("Existem boletos relacionados com o contrato.");

                RuleFor(c => c.Codigo).Must(ExisteRemessasVinculadasNoContrato)
                    .WithMessage("Existem remessas relacionadas com o contrato.");

                RuleFor(c => c.Codigo).Must(ExisteRetornosVinculadosNoContrato)
                    .WithMessage("Existem retornos relacionados com o contrato.");
            });


            // This rule sits outside every RuleSet block, so FluentValidation puts it in the
            // default rule set; a call that selects only "SALVAR", "Remover" or "CustodiaCheque"
            // does not run it.
            When(c => c.HabilitarWebHook, ()=>
            {
                RuleFor(c => c.VersaoWebHook).Must(EhVersaoApiValida)
                    .WithMessage(
                        "A versão do WebHook não pode ser Zero [0] ");

            });

            // The accounts are read through the nested ParametroCustodiaDeCheque object, so both
            // rules expect it to be present when this rule set is selected.
            RuleSet("CustodiaCheque", () =>
            {
                RuleFor(c => c.ParametroCustodiaDeCheque.ContaContabilCustodia).NotEmpty().WithMessage("Conta Contábil custódia não configurada para o contrato.");
                RuleFor(c => c.ParametroCustodiaDeCheque.ContaContabilDespesaBancaria).NotEmpty().WithMessage("Conta Contábil despesas bancária não configurada para o contrato.");
            });
        }

        /// <summary>
        /// Credit card and cheque-custody-interest licences must each stand alone. Credit card is
        /// checked first: with licences [CartaoDeCredito, Desconto] the rule fails and the message
        /// lists Desconto's description. Duplicates of the same modality produce no "others" and
        /// pass.
        /// </summary>
        private bool SaoModalidadesLicencasValidas(ContratoBancario arg1, List<ContratoBancarioLicenca> licencas, PropertyValidatorContext contexto)
        {
            if (!licencas.Any())
                return true;

            var licencaCartaoDeCredito =
                licencas.FirstOrDefault(x => x.ModalidadeEnum == ModalidadeDeBoletoEnum.CartaoDeCredito);

            if (licencaCartaoDeCredito != null)
            {
                var outrasLicenca = licencas
                    .Where(x => x.ModalidadeEnum != ModalidadeDeBoletoEnum.CartaoDeCredito)
                    .Select(x => x.ModalidadeEnum.GetDescription()).ToList();

                if (!outrasLicenca.Any())
                    return true;

                var mensagem =
                    $"Não permitido licença com modalidade [{licencaCartaoDeCredito.ModalidadeEnum.GetDescription()}] junto " +
                    $"com licença(s) de modalidade(s) [{string.Join(",", outrasLicenca)}], no mesmo contrato";

                // Overwrites the rule's message source so the error names the actual modalities;
                // the rule declares no WithMessage of its own.
                contexto.Rule.CurrentValidator.Options.ErrorMessageSource = new StaticStringSource(mensagem);

                return false;
            }

            // Reached only when no credit card licence exists, so a list holding both special
            // modalities is reported by the credit card branch.
            var licencaJurosCustodiaCheque =
                licencas.FirstOrDefault(x => x.ModalidadeEnum == ModalidadeDeBoletoEnum.JurosCustodiaCheque);

            if (licencaJurosCustodiaCheque != null)
            {
                var outrasLicenca = licencas
                    .Where(x => x.ModalidadeEnum != ModalidadeDeBoletoEnum.JurosCustodiaCheque)
                    .Select(x => x.ModalidadeEnum.GetDescription()).ToList();

                if (!outrasLicenca.Any())
                    return true;

                var mensagem =
                    $"Não permitido licença com modalidade [{licencaJurosCustodiaCheque.ModalidadeEnum.GetDescription()}] junto " +
                    $"com licença(s) de modalidade(s) [{string.Join(",", outrasLicenca)}], no mesmo contrato";

                contexto.Rule.CurrentValidator.Options.ErrorMessageSource = new StaticStringSource(mensagem);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Automatic remittance is allowed only if no action marked for automatic processing has a
        /// status outside the list. Example: an action with Status 6 and ProcessamentoAutomatico
        /// set is ignored, while one with Status 3 and the flag set makes the rule fail.
        /// </summary>
        private bool EhPermitidoProcessarAcoesDaRemessaAutomatico(ContratoBancario contratoBancario, bool gerarRemessaAutomatica, PropertyValidatorContext contexto)
        {
            if (!gerarRemessaAutomatica)
            {
                return true;
            }

            var listaStatusNaoPermiteProcessoAutomatico = new List<int> { 1, 6, 12, 15 };

            var possuiAcoesMarcadas = contratoBancario.AcoesDaRemessa.Where(x => !listaStatusNaoPermiteProcessoAutomatico.Contains(x.Status)
                                                                              && x.ProcessamentoAutomatico).ToList();

            // Actions are grouped by name, so an occurrence name that appears in several actions
            // is listed once; names are trimmed and a null name stays null.
            var nomesAcoes = string.Join(", ", possuiAcoesMarcadas.GroupBy(x => x.OcorrrenciaNome).Select(x => x.Key?.Trim()));


            // Each distinct status code is cast to StatusDeBoletoEnum to print its description, so
            // the codes stored on the actions are read as values of that enum.
            var status = possuiAcoesMarcadas.GroupBy(x => x.Status).Select(
             x => ((StatusDeBoletoEnum)x.Key).GetDescription());

            var nomeStatus = string.Join(", ", status.Select(x => x));

            // The message is set even when validation passes; FluentValidation uses it only if the
            // method returns false.
            contexto.Rule.CurrentValidator.Options.ErrorMessageSource = new StaticStringSource($"Processamento Automático não permitido para Ações da Remessa [{nomesAcoes}] com Status [{nomeStatus}]!");

            return possuiAcoesMarcadas.Any() == false;
        }

        private bool EhFormaDePagamentoValido(ContratoBancario contratoBancario, string formaDePagamento)
        {
            return !string.IsNullOrEmpty(contratoBancario.FormaDePagamento) || contratoBancario.ViaImportacao;
        }

        /// <summary>
        /// When NaoContabilizarRetorno is false, the rule fails if any company's settlement account
        /// equals the contract's bank account. The count is compared with decimal.Zero, which
        /// simply means at least one match.
        /// </summary>
        private bool EhContaContabilBaixaValida(ContratoBancario contrato, List<ContratoBancarioEmpresa> empresas)
        {
            if (contrato.NaoContabilizarRetorno)
                return true;

            return !(contrato.Empresas.Count(x => x.ContaContabilParaBaixa == contrato.ContaContabil)
                     > decimal.Zero);
        }


        /// <summary>
        /// The NaoProtestar, NaoDevolverNaoProtestar and Negativar types skip the day check.
        /// Example: a protest type not in the list with 0 days fails, and the same type with 5 days
        /// passes.
        /// </summary>
        private bool EhValidoDiasParaProtestoNegativacao(ContratoBancario contrato, int diasProtestoNegativacao)
        {
            var tiposDeConfiguracaoParaNaoValidar = new List<TipoProtestoNegativacaoEnum>()
            {
                TipoProtestoNegativacaoEnum.NaoProtestar,
                TipoProtestoNegativacaoEnum.NaoDevolverNaoProtestar,
                TipoProtestoNegativacaoEnum.Negativar
            };

            if (tiposDeConfiguracaoParaNaoValidar.Contains(contrato.TipoProtestoNegativacaoEnum))
                return true;

            return diasProtestoNegativacao > decimal.Zero;
        }

        /// <summary>
        /// The expression simplifies to: identified by NumeroControle AND print only after
        /// confirmation. Failing either condition makes the rule fail.
        /// </summary>
        private bool EhValidoNossoNumero(ContratoBancario contrato)
        {
            return !(contrato.BoletoIdentificadoPor != (int)BoletoIdentificadoPorEnum.NumeroControle)
                && contrato.ImprimirBoletoSomenteAposConfirmado;
        }

        private bool ValidaEmpresaQuandoExisteBoletosVinculadosNoContrato(ContratoBancario contrato)
        {
            // Depends on the repository returning null for a code with no stored contract, which
            // is how new contracts pass.
            var contratoSalvo = _todosOsContratoBancario.ObterPor(contrato.Codigo);

            var empresaEhIgual = contratoSalvo == null || contratoSalvo.EmpresaId == contrato.EmpresaId;

            return empresaEhIgual || ExisteBoletosVinculadosNoContrato(contrato.Codigo);
        }

        /// <summary>
        /// Ignores its bool parameter and compares the two flags read straight from the contract.
        /// </summary>
        private bool EhValidoParaRegistrarBoletoPelaApiSemRemessa(ContratoBancario contrato, bool registroOnlineBoleto)
        {
            return !(contrato.RegistrarCyroNorApi == contrato.GerarRemessaAutomatica);
        }

        /// <summary>
        /// The "0" test uses the untrimmed string, so only the exact value "0" is rejected by it;
        /// for example "1" passes and "" fails.
        /// </summary>
        private bool EhVersaoApiValida(string versaoApi)
        {
            var isStringValida = !string.IsNullOrEmpty(versaoApi?.Trim());
            var isNumero = versaoApi != "0";

            return isStringValida && isNumero;
        }

        /// <summary>
        /// When the daily anticipation flag is on, the first and third discount combos must both be
        /// 0, which leaves only the second slot usable.
        /// </summary>
        private bool EValidoDescontoPorDiaDeAntecipacao(ContratoBancario contratoBancario, bool descontoPorDiaAntecipacao)
        {
            if (!descontoPorDiaAntecipacao)
                return true;

            return contratoBancario.ComboDescontoAvancado1 == 0 && contratoBancario.ComboDescontoAvancado3 == 0;
        }

        private bool ExisteRetornosVinculadosNoContrato(int contratoCodigo)
        {
            return !_todosOsRetornosDeCobranca.ExisteRetornoComContrato(contratoCodigo);
        }

        private bool ExisteRemessasVinculadasNoContrato(int contratoCodigo)
        {
            return !_todasAsRemessaDeCobranca.ExisteRemessaComContrato(contratoCodigo);
        }

        /// <summary>
        /// Returns true when the repository finds no boleto for the code. Both the Remover rule and
        /// ValidaEmpresaQuandoExisteBoletosVinculadosNoContrato rely on this negation.
        /// </summary>
        private bool ExisteBoletosVinculadosNoContrato(int contratoCodigo)
        {
            return !_todosOsBoletosDeCobranca.ExisteBoletoComContrato(contratoCodigo);
        }

        private bool EValidoCampoDeUsuarioParaDecontoAvancado1(ContratoBancario contrato, string campoDeDesconto)
        {
            return ValidaCampoDeUsuario(
                (TipoDeDescontoAvancadoEnum) contrato.ComboDescontoAvancado1, campoDeDesconto);
        }

        /// <summary>
        /// Each discount type decides which table the field must exist in, for the logged-in
        /// company: "INV6" for Percentual and "OINV" for PercentualNoCabecalhoDoDocumento. Every
        /// other type, including an unset combo cast to the enum, needs no field and passes.
        /// </summary>
        private bool ValidaCampoDeUsuario(
            TipoDeDescontoAvancadoEnum tipoDeDescontoAvancadoEnum, string campoDeDesconto)
        {
            switch (tipoDeDescontoAvancadoEnum)
            {
                case TipoDeDescontoAvancadoEnum.Percentual:
                    return _todosOsCamposDeUsuariosDoSap.ExisteCampo(
                        _empresaLogada, "INV6", campoDeDesconto);
                case TipoDeDescontoAvancadoEnum.PercentualNoCabecalhoDoDocumento:
                    return _todosOsCamposDeUsuariosDoSap.ExisteCampo(
                        _empresaLogada, "OINV", campoDeDesconto);
                default:
                    return true;
            }
        }

        private bool EValidoCampoDeUsuarioParaDecontoAvancado2(ContratoBancario contrato, string campoDeDesconto)
        {
            return ValidaCampoDeUsuario(
                (TipoDeDescontoAvancadoEnum) contrato.ComboDescontoAvancado2, campoDeDesconto);
        }

        private bool EValidoCampoDeUsuarioParaDecontoAvancado3(ContratoBancario contrato, string campoDeDesconto)
        {
            return ValidaCampoDeUsuario(
                (TipoDeDescontoAvancadoEnum) contrato.ComboDescontoAvancado3, campoDeDesconto);
        }

        /// <summary>
        /// Zero days is accepted; for example -1 fails and 0 passes.
        /// </summary>
        private static bool EValidoDiasParaDescontoAvancado(int diasParaVencimento)
        {
            return diasParaVencimento >= decimal.Zero;
        }

        private static bool TemLicencaDescontada(ContratoBancario contrato)
        {
            return contrato.Licencas.Count(l => l.ModalidadeEnum == ModalidadeDeBoletoEnum.Desconto) > decimal.Zero;
        }

        private bool EValidoOCampoDeDescontoDoBoleto(ContratoBancario contrato, string campoDeDesconto)
        {
            // Only these two modes need a user field; every other mode returns true before any
            // table lookup or repository call.
            var modalidadesDeDescontoQueRequerDescontoEmCampoDeUsuario = new List<ModalidadeDeDescontoEnum>()
            {
                ModalidadeDeDescontoEnum.PercentualCabecalhoDoDocumento,
                ModalidadeDeDescontoEnum.PercentualNaParcelaDoDocumento,
            };

            var isNaoExigeValidacaoDeCampoDeUsuario =
                !modalidadesDeDescontoQueRequerDescontoEmCampoDeUsuario.Contains(contrato.ModalidadeDeDescontoEnum);

            if (isNaoExigeValidacaoDeCampoDeUsuario)
                return true;

            var tabela = ObterTabelaParaCampoDeUsuario(contrato.ModalidadeDeDescontoEnum);

            return _todosOsCamposDeUsuariosDoSap.ExisteCampo(_empresaLogada, tabela, campoDeDesconto);
        }

        /// <summary>
        /// Maps each percentage mode to the table name passed to ExisteCampo; a mode with no case
        /// here gets an empty string.
        /// </summary>
        private static string ObterTabelaParaCampoDeUsuario(ModalidadeDeDescontoEnum contratoModalidadeDeDescontoEnum)
        {
            switch (contratoModalidadeDeDescontoEnum)
            {
                case ModalidadeDeDescontoEnum.PercentualCabecalhoDoDocumento:
                    return "OINV";
                case ModalidadeDeDescontoEnum.PercentualNaParcelaDoDocumento:
                    return "INV6";
                case ModalidadeDeDescontoEnum.PercentualNaCondicaoDePagamento:
                    return "OCTG";
                case ModalidadeDeDescontoEnum.PercentualNoParceiro:
                    return "OCRD";
                default:
                    return string.Empty;
            }
        }

        private static bool EValidoOPercentualDeDescontoDoBoleto(ContratoBancario contrato, decimal descontoBoletoPercentual)
        {
            if(contrato.ModalidadeDeDescontoEnum != ModalidadeDeDescontoEnum.PercentualFixo)
                return true;

            // Reads the percentage from the contract instead of the parameter. The range excludes
            // 0 but includes 100: 0 fails, 0.5 passes and 100 passes.
            return contrato.DescontoBoletoPercentual > decimal.Zero && contrato.DescontoBoletoPercentual <= 100;
        }

        /// <summary>
        /// Ignores the single value it receives, so it gives the same result for whichever of the
        /// five fields it is attached to.
        /// </summary>
        private bool EValidoOCentroDeCusto(ContratoBancario contrato, string centroDeLucro)
        {
            if (string.IsNullOrEmpty(contrato.CentroDeLucro) && string.IsNullOrEmpty(contrato.CentroDeLucro2) 
                                                             && string.IsNullOrEmpty(contrato.CentroDeLucro3) 
                                                             && string.IsNullOrEmpty(contrato.CentroDeLucro4)
                                                             && string.IsNullOrEmpty(contrato.CentroDeLucro5))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// An empty bank or settlement account fails unless the contract came from import. With
        /// NaoContabilizarRetorno the two accounts may then be equal; otherwise they must differ,
        /// so "A" and "A" fail while "A" and "B" pass.
        /// </summary>
        private bool EValidaAContaContabilEContaContabilDaBaixa(ContratoBancario contrato, string contaContabil)
        {
            if ((string.IsNullOrEmpty(contrato.ContaContabil)) && !contrato.ViaImportacao)
                return false;

            if ((string.IsNullOrEmpty(contrato.ContaContabilBaixa)) && !contrato.ViaImportacao)
                return false;

            if (contrato.NaoContabilizarRetorno)
                return true;

            return contrato.ContaContabil != contrato.ContaContabilBaixa;
        }

        /// <summary>
        /// The first return already covers every other due-date origin, so after it only the
        /// field-name emptiness test decides the result.
        /// </summary>
        private static bool EValidoCampoDeUsuarioDaParcelaParaJurosDoBoleto(ContratoBancario contratoBancario, bool jurosBoletoAtivado)
        {
            if(contratoBancario.ModoOrigemVencimentoEnum != OrigemDeVencimentoDoBoletoEnum.CampoDeUsuarioDaParcela)
                return true;

            return contratoBancario.ModoOrigemVencimentoEnum != OrigemDeVencimentoDoBoletoEnum.CampoDeUsuarioDaParcela
                   || !string.IsNullOrEmpty(contratoBancario.NomeCampoJurosParcela);
        }
    }
}
