using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBtg.Cnab240
{
    /// <summary>
    /// Layout for bank code 208 that is used for both remittance and return files. It serves three
    /// lookups: payment purposes, return occurrence descriptions and the status each occurrence
    /// maps to.
    /// </summary>
    public class BtgPag240PixLayout : ILayoutDePagamento
    {
        /// <summary>
        /// The layout is identified by this code. It combines the bank code with the layout family,
        /// so changing it detaches every stored reference to this layout.
        /// </summary>
        public string CodigoDoLayout => "208_CNAB240";
        public string DescricaoDoLayout => "Banco BTG Padrão CNAB 240 com PIX";

        /// <summary>
        /// Each access builds a new list, so a caller that edits the result changes only its own
        /// copy.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string>() { "208" };
        /// <summary>
        /// This is built fresh on each access, like the bank code list.
        /// </summary>
        public List<string> Paises => new List<string>() { "BR" };

        /// <summary>
        /// This is stored as the int value of the generic layout type. It is declared as both
        /// remittance and return, which is why one class carries purpose codes for sending and
        /// occurrence codes for reading back.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutRemessaERetorno.To<int>();

        /// <summary>
        /// Marks this layout as handling PIX payments, alongside the conventional credit and slip
        /// payment entries.
        /// </summary>
        public bool PixImplementado => true;

        /// <summary>
        /// Payment purpose codes offered when building a remittance. Keys are two-digit strings and
        /// are not contiguous: 01 to 13 and then 99 for anything else. Keep the leading zero,
        /// because "1" and "01" are different keys.
        /// </summary>
        public Dictionary<string, string> ObterFinalidades()
        {
            // A new dictionary is built on every call, so callers may add or remove entries
            // without affecting other callers.
            Dictionary<string, string> finalidades = new Dictionary<string, string>()
            {
                ["01"] = "Crédito em Conta",
                ["02"] = "Pagamento de Aluguel / Condomínio",
                ["03"] = "Pagamento de Duplicatas / Títulos",
                ["04"] = "Pagamento de Dividendos",
                ["05"] = "Pagamento de Mensalidade Escolar",
                ["06"] = "Pagamento de Salários",
                ["07"] = "Pagamento de Fornecedores / Honorários",
                ["08"] = "Pagamento de Câmbio / Fundos",
                ["09"] = "Repasse de Arrecadação / Pagamento de Tributos",
                ["10"] = "Transferência Internacional de Reais",
                ["11"] = "DOC para Poupança",
                ["12"] = "DOC para Depósito Judicial",
                ["13"] = "Pensão Alimentícia",
                ["99"] = "Outros",
            };
            // The default string comparer is used, so lookups are exact and case-sensitive.
            return finalidades;
        }

        /// <summary>
        /// Maps each two-character return occurrence code to its description. Codes mix digits and
        /// letters, for example "00", "AG" and "H1", and are compared exactly and case-sensitively.
        /// Looking up a code that is not listed with the indexer throws KeyNotFoundException, so
        /// use TryGetValue when reading codes from a return file.
        /// </summary>
        public Dictionary<string, string> ObterOcorrencias()
        {
            // Descriptions are padded with trailing spaces to a common width, and at least one
            // starts with a space. Trim both ends before showing or comparing them. Some texts
            // stop mid-sentence at that width, so do not parse meaning from the description; use
            // the code. The key set here must stay in step with ObterSituacaoDasOcorrencias: a
            // code added to one needs an entry in the other, or status resolution for that code
            // will miss.
            Dictionary<string, string> ocorrencias = new Dictionary<string, string>()
            {
                /* 9.3.8. Códigos de Ocorrência do Sergmento J- Detalhe Serviço Pagamento */
                ["00"] = "Crédito ou Débito Efetivado                                                   ",
                ["01"] = "Insuficiência de Fundos - Débito Não Efetuado                                 ",
                ["02"] = "Crédito ou Débito Cancelado pelo Pagador/Credor                               ",
                ["03"] = "Débito Autorizado pela Agência - Efetuado                                     ",
                ["AA"] = "Controle Inválido                                                             ",
                ["AB"] = "Tipo de Operação Inválido                                                     ",
                ["AC"] = "Tipo de Serviço Inválido                                                      ",
                ["AD"] = "Forma de Lançamento Inválida                                                  ",
                ["AE"] = "Tipo/Número de Inscrição Inválido                                             ",
                ["AF"] = "Código de Convênio Inválido                                                   ",
                ["AG"] = "Agência/Conta Corrente/DV Inválido                                            ",
                ["AH"] = "Nº Seqüencial do Registro no Lote Inválido                                    ",
                ["AI"] = "Código de Segmento de Detalhe Inválido                                        ",
                ["AJ"] = "Tipo de Movimento Inválido                                                    ",
                ["AK"] = "Código da Câmara de Compensação do Banco Favorecido/Depositário Inválido      ",
                ["AL"] = "Código do Banco Favorecido, Instituição de Pagamento ou Depositário Inválido  ",
                ["AM"] = "Agência Mantenedora da Conta Corrente do Favorecido Inválida                  ",
                ["AN"] = "Conta Corrente/DV/Conta de  Pagamento do Favorecido Inválido                  ",
                ["AO"] = "Nome do Favorecido Não Informado                                              ",
                ["AP"] = "Data Lançamento Inválido                                                      ",
                ["AQ"] = "Tipo/Quantidade da Moeda Inválido                                             ",
                ["AR"] = "Valor do Lançamento Inválido                                                  ",
                ["AS"] = "Aviso ao Favorecido - Identificação Inválida                                  ",
                ["AT"] = "Tipo/Número de Inscrição do Favorecido Inválido                               ",
                ["AU"] = "Logradouro do Favorecido Não Informado                                        ",
                ["AV"] = "Nº do Local do Favorecido Não Informado                                       ",
                ["AW"] = "Cidade do Favorecido Não Informada                                            ",
                ["AX"] = "CEP/Complemento do Favorecido Inválido                                        ",
                ["AY"] = "Sigla do Estado do Favorecido Inválida                                        ",
                ["AZ"] = "Código/Nome do Banco Depositário Inválido                                     ",
                ["BA"] = "Código/Nome da Agência Depositária Não Informado                              ",
                ["BB"] = "Seu Número Inválido                                                           ",
                ["BC"] = "Nosso Número Inválido                                                         ",
                ["BD"] = "Inclusão Efetuada com Sucesso                                                 ",
                ["BE"] = "Alteração Efetuada com Sucesso                                                ",
                ["BF"] = "Exclusão Efetuada com Sucesso                                                 ",
                ["BG"] = "Agência/Conta Impedida Legalmente                                             ",
                ["BH"] = "Empresa não pagou salário                                                     ",
                ["BI"] = "Falecimento do mutuário                                                       ",
                ["BJ"] = "Empresa não enviou remessa do mutuário                                        ",
                ["BK"] = "Empresa não enviou remessa no vencimento                                      ",
                ["BL"] = "Valor da parcela inválida                                                     ",
                ["BM"] = "Identificação do contrato inválida                                            ",
                ["BN"] = "Operação de Consignação Incluída com Sucesso                                  ",
                ["BO"] = "Operação de Consignação Alterada com Sucesso                                  ",
                ["BP"] = "Operação de Consignação Excluída com Sucesso                                  ",
                ["BQ"] = "Operação de Consignação Liquidada com Sucesso                                 ",
                ["BR"] = "Reativação Efetuada com Sucesso                                               ",
                ["BS"] = "Suspensão Efetuada com Sucesso                                                ",
                ["CA"] = "Código de Barras - Código do Banco Inválido                                   ",
                ["CB"] = "Código de Barras - Código da Moeda Inválido                                   ",
                ["CC"] = "Código de Barras - Dígito Verificador Geral Inválido                          ",
                ["CD"] = "Código de Barras - Valor do Título Inválido                                   ",
                ["CE"] = "Código de Barras -  Campo Livre Inválido                                      ",
                ["CF"] = "Valor do Documento Inválido                                                   ",
                ["CG"] = "Valor do Abatimento Inválido                                                  ",
                ["CH"] = "Valor do Desconto Inválido                                                    ",
                ["CI"] = "Valor de Mora Inválido                                                        ",
                ["CJ"] = "Valor da Multa Inválido                                                       ",
                ["CK"] = "Valor do IR Inválido                                                          ",
                ["CL"] = "Valor do ISS Inválido                                                         ",
                ["CM"] = "Valor do IOF Inválido                                                         ",
                ["CN"] = "Valor de Outras Deduções Inválido                                             ",
                ["CO"] = "Valor de Outros Acréscimos Inválido                                           ",
                ["CP"] = "Valor do INSS Inválido                                                        ",
                ["HA"] = "Lote Não Aceito                                                               ",
                ["HB"] = "Inscrição da Empresa Inválida para o Contrato                                 ",
                ["HC"] = "Convênio com a Empresa Inexistente/Inválido para o Contrato                   ",
                ["HD"] = "Agência/Conta Corrente da Empresa Inexistente/Inválido para o Contrato        ",
                ["HE"] = "Tipo de Serviço Inválido para o Contrato                                      ",
                ["HF"] = "Conta Corrente da Empresa com Saldo Insuficiente                              ",
                ["HG"] = "Lote de Serviço Fora de Seqüência                                             ",
                ["HH"] = "Lote de Serviço Inválido                                                      ",
                ["HI"] = " Arquivo não aceito                                                           ",
                ["HJ"] = "Tipo de Registro Inválido                                                     ",
                ["HK"] = "Código Remessa / Retorno Inválido                                             ",
                ["HL"] = "Versão de layout inválida                                                     ",
                ["HM"] = "Mutuário não identificado                                                     ",
                ["HN"] = "Tipo do beneficio não permite empréstimo                                      ",
                ["HO"] = "Beneficio cessado/suspenso                                                    ",
                ["HP"] = "Beneficio possui representante legal                                          ",
                ["HQ"] = "Beneficio é do tipo PA (Pensão alimentícia)                                   ",
                ["HR"] = "Quantidade de contratos permitida excedida                                    ",
                ["HS"] = "Beneficio não pertence ao Banco informado                                     ",
                ["HT"] = "Início do desconto informado já ultrapassado                                  ",
                ["HU"] = "Número da parcela inválida                                                    ",
                ["HV"] = "Quantidade de parcela inválida                                                ",
                ["HW"] = "Margem consignável excedida para o mutuário dentro do prazo do contrato       ",
                ["HX"] = "Empréstimo já cadastrado                                                      ",
                ["HY"] = "Empréstimo inexistente                                                        ",
                ["HZ"] = "Empréstimo já encerrado                                                       ",
                ["H1"] = "Arquivo sem trailer                                                           ",
                ["H2"] = "Mutuário sem crédito na competência                                           ",
                ["H3"] = "Não descontado – outros motivos                                               ",
                ["H4"] = "Retorno de Crédito não pago                                                   ",
                ["H5"] = "Cancelamento de empréstimo retroativo  `H6` = Outros Motivos de Glosa         ",
                ["H7"] = "Margem consignável excedida para o mutuário acima do prazo do contrato        ",
                ["H8"] = "Mutuário desligado do empregador ‘H9’ = Mutuário afastado por licença         ",
                ["IA"] = "Primeiro nome do mutuário diferente do primeiro nome do movimento do censo ou ",
                ["IB"] = "Benefício suspenso/cessado pela APS ou Sisobi                                 ",
                ["IC"] = "Benefício suspenso por dependência de cálculo                                 ",
                ["ID"] = "Benefício suspenso/cessado pela inspetoria/auditoria                          ",
                ["IE"] = "Benefício bloqueado para empréstimo pelo beneficiário                         ",
                ["IF"] = "Benefício bloqueado para empréstimo por TBM                                   ",
                ["IG"] = "Benefício está em fase de concessão de PA ou desdobramento                    ",
                ["IH"] = "Benefício cessado por óbito                                                   ",
                ["II"] = "Benefício cessado por fraude                                                  ",
                ["IJ"] = "Benefício cessado por concessão de outro benefício                            ",
                ["IK"] = "Benefício cessado: estatutário transferido para órgão de origem               ",
                ["IL"] = "Empréstimo suspenso pela APS                                                  ",
                ["IM"] = "Empréstimo cancelado pelo banco                                               ",
                ["IN"] = "Crédito transformado em PAB                                                   ",
                ["IO"] = "Término da consignação foi alterado                                           ",
                ["IP"] = "Fim do empréstimo ocorreu durante período de suspensão ou concessão           ",
                ["IQ"] = "Empréstimo suspenso pelo banco                                                ",
                ["IR"] = "Não averbação de contrato – quantidade de parcelas/competências informadas    ",
                ["TA"] = "Lote Não Aceito - Totais do Lote com Diferença                                ",
                ["YA"] = "Título Não Encontrado                                                         ",
                ["YB"] = "Identificador Registro Opcional Inválido                                      ",
                ["YC"] = "Código Padrão Inválido                                                        ",
                ["YD"] = "Código de Ocorrência Inválido                                                 ",
                ["YE"] = "Complemento de Ocorrência Inválido                                            ",
                ["YF"] = "Alegação já Informada Observação: As ocorrências iniciadas com                ",
                ["ZA"] = "Agência / Conta do Favorecido Substituída                                     ",
                ["ZB"] = "Divergência entre o primeiro e último nome do beneficiário versus primeiro e ú",
                ["ZC"] = "Confirmação de Antecipação de Valor                                           ",
                ["ZD"] = "Antecipação parcial de valor                                                  ",
                ["ZE"] = "Título bloqueado na base                                                      ",
                ["ZF"] = "Sistema em contingência – título valor maior que referência                   ",
                ["ZG"] = "Sistema em contingência – título vencido                                      ",
                ["ZH"] = "Sistema em contingência – título indexado                                     ",
                ["ZI"] = "Beneficiário divergente                                                       ",
                ["ZJ"] = "Limite de pagamentos parciais excedido                                        ",
                ["ZK"] = "Boleto já liquidado                                                           ",
            };
            // A new dictionary is returned on each call, so callers own the instance.
            return ocorrencias;
        }

        /// <summary>
        /// Maps each occurrence code to a status stored as the int of SituacaoDaOcorrenciaEnum.
        /// Only "00" and "03" count as paid (Liquidado), and only "BD" and "BE" count as scheduled
        /// (Agendado). Every other listed code is rejected (Rejeitado), including several whose
        /// descriptions report success, such as "BF" and "BN" to "BS". Moving a code between
        /// statuses changes how returned payments are settled, so treat each edit as a behaviour
        /// change. An unlisted code has no status here, and the indexer throws for it.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasOcorrencias()
        {
            // Keys match those in ObterOcorrencias one for one. The trailing comments repeat the
            // descriptions for reading only and have no effect on the mapping.
            Dictionary<string, int> situacoes = new Dictionary<string, int>()
            {
                ["00"] = SituacaoDaOcorrenciaEnum.Liquidado.To<int>(), //Crédito ou Débito Efetivado
                ["01"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Insuficiência de Fundos - Débito Não Efetuado
                ["02"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Crédito ou Débito Cancelado pelo Pagador/Credor
                ["03"] = SituacaoDaOcorrenciaEnum.Liquidado.To<int>(), //Débito Autorizado pela Agência - Efetuado
                ["AA"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Controle Inválido
                ["AB"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Tipo de Operação Inválido
                ["AC"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Tipo de Serviço Inválido
                ["AD"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Forma de Lançamento Inválida
                ["AE"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Tipo/Número de Inscrição Inválido
                ["AF"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Código de Convênio Inválido
                ["AG"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Agência/Conta Corrente/DV Inválido
                ["AH"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Nº Seqüencial do Registro no Lote Inválido
                ["AI"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Código de Segmento de Detalhe Inválido
                ["AJ"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Tipo de Movimento Inválido
                ["AK"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Código da Câmara de Compensação do Banco Favorecido/Depositário Inválido
                ["AL"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Código do Banco Favorecido, Instituição de Pagamento ou Depositário Inválido
                ["AM"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Agência Mantenedora da Conta Corrente do Favorecido Inválida
                ["AN"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Conta Corrente/DV/Conta de  Pagamento do Favorecido Inválido
                ["AO"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Nome do Favorecido Não Informado
                ["AP"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Data Lançamento Inválido
                ["AQ"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Tipo/Quantidade da Moeda Inválido
                ["AR"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Valor do Lançamento Inválido
                ["AS"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Aviso ao Favorecido - Identificação Inválida
                ["AT"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Tipo/Número de Inscrição do Favorecido Inválido
                ["AU"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Logradouro do Favorecido Não Informado
                ["AV"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Nº do Local do Favorecido Não Informado
                ["AW"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Cidade do Favorecido Não Informada
                ["AX"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //CEP/Complemento do Favorecido Inválido
                ["AY"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Sigla do Estado do Favorecido Inválida
                ["AZ"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Código/Nome do Banco Depositário Inválido
                ["BA"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Código/Nome da Agência Depositária Não Informado
                ["BB"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Seu Número Inválido
                ["BC"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Nosso Número Inválido
                ["BD"] = SituacaoDaOcorrenciaEnum.Agendado.To<int>(), //Inclusão Efetuada com Sucesso
                ["BE"] = SituacaoDaOcorrenciaEnum.Agendado.To<int>(), //Alteração Efetuada com Sucesso
                ["BF"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Exclusão Efetuada com Sucesso
                ["BG"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Agência/Conta Impedida Legalmente
                ["BH"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Empresa não pagou salário
                ["BI"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Falecimento do mutuário
                ["BJ"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Empresa não enviou remessa do mutuário
                ["BK"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Empresa não enviou remessa no vencimento
                ["BL"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Valor da parcela inválida
                ["BM"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Identificação do contrato inválida
                ["BN"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Operação de Consignação Incluída com Sucesso
                ["BO"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Operação de Consignação Alterada com Sucesso
                ["BP"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Operação de Consignação Excluída com Sucesso
                ["BQ"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Operação de Consignação Liquidada com Sucesso
                ["BR"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Reativação Efetuada com Sucesso
                ["BS"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Suspensão Efetuada com Sucesso
                ["CA"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Código de Barras - Código do Banco Inválido
                ["CB"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Código de Barras - Código da Moeda Inválido
                ["CC"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Código de Barras - Dígito Verificador Geral Inválido
                ["CD"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Código de Barras - Valor do Título Inválido
                ["CE"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Código de Barras -  Campo Livre Inválido
                ["CF"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Valor do Documento Inválido 2-43
                ["CG"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Valor do Abatimento Inválido 2-44
                ["CH"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Valor do Desconto Inválido 2-45
                ["CI"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Valor de Mora Inválido 2-46
                ["CJ"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Valor da Multa Inválido 2-47
                ["CK"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Valor do IR Inválido 2-48
                ["CL"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Valor do ISS Inválido 2-49
                ["CM"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Valor do IOF Inválido 2-50
                ["CN"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Valor de Outras Deduções Inválido 2-51
                ["CO"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Valor de Outros Acréscimos Inválido 2-52
                ["CP"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Valor do INSS Inválido 2-42
                ["HA"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Lote Não Aceito
                ["HB"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Inscrição da Empresa Inválida para o Contrato
                ["HC"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Convênio com a Empresa Inexistente/Inválido para o Contrato
                ["HD"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Agência/Conta Corrente da Empresa Inexistente/Inválido para o Contrato
                ["HE"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Tipo de Serviço Inválido para o Contrato
                ["HF"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Conta Corrente da Empresa com Saldo Insuficiente
                ["HG"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Lote de Serviço Fora de Seqüência
                ["HH"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Lote de Serviço Inválido
                ["HI"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Arquivo não aceito
                ["HJ"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Tipo de Registro Inválido
                ["HK"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Código Remessa / Retorno Inválido
                ["HL"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Versão de layout inválida
                ["HM"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Mutuário não identificado
                ["HN"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Tipo do beneficio não permite empréstimo
                ["HO"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Beneficio cessado/suspenso
                ["HP"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Beneficio possui representante legal
                ["HQ"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Beneficio é do tipo PA (Pensão alimentícia)
                ["HR"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Quantidade de contratos permitida excedida
                ["HS"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Beneficio não pertence ao Banco informado
                ["HT"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Início do desconto informado já ultrapassado
                ["HU"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Número da parcela inválida
                ["HV"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Quantidade de parcela inválida
                ["HW"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Margem consignável excedida para o mutuário dentro do prazo do contrato
                ["HX"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Empréstimo já cadastrado
                ["HY"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Empréstimo inexistente
                ["HZ"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Empréstimo já encerrado
                ["H1"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Arquivo sem trailler
                ["H2"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Mutuário sem crédito na competência
                ["H3"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Não descontado – outros motivos
                ["H4"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Retorno de Crédito não pago
                ["H5"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Cancelamento de empréstimo retroativo
                                       //`H6` = Outros Motivos de Glosa`
                ["H7"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Margem consignável excedida para o mutuário acima do prazo do contrato
                ["H8"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Mutuário desligado do empregador
                                       //`H9` = Mutuário afastado por licença
                ["IA"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Primeiro nome do mutuário diferente do primeiro nome do movimento do censo ou 
                ["IB"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Benefício suspenso/cessado pela APS ou Sisobi
                ["IC"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Benefício suspenso por dependência de cálculo
                ["ID"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Benefício suspenso/cessado pela inspetoria/auditoria
                ["IE"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Benefício bloqueado para empréstimo pelo beneficiário
                ["IF"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Benefício bloqueado para empréstimo por TBM
                ["IG"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Benefício está em fase de concessão de PA ou desdobramento
                ["IH"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Benefício cessado por óbito
                ["II"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Benefício cessado por fraude
                ["IJ"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Benefício cessado por concessão de outro benefício
                ["IK"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Benefício cessado: estatutário transferido para órgão de origem
                ["IL"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Empréstimo suspenso pela APS
                ["IM"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Empréstimo cancelado pelo banco
                ["IN"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Crédito transformado em PAB
                ["IO"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Término da consignação foi alterado
                ["IP"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Fim do empréstimo ocorreu durante período de suspensão ou concessão
                ["IQ"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Empréstimo suspenso pelo banco
                ["IR"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Não averbação de contrato – quantidade de parcelas/competências informadas
                ["TA"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Lote Não Aceito - Totais do Lote com Diferença
                ["YA"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Título Não Encontrado
                ["YB"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Identificador Registro Opcional Inválido
                ["YC"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Código Padrão Inválido
                ["YD"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Código de Ocorrência Inválido
                ["YE"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Complemento de Ocorrência Inválido
                ["YF"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Alegação já Informada Observação: As ocorrências iniciadas com 
                ["ZA"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Agência / Conta do Favorecido Substituída
                ["ZB"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Divergência entre o primeiro e último nome do beneficiário versus primeiro e ú
                ["ZC"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Confirmação de Antecipação de Valor
                ["ZD"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Antecipação parcial de valor
                ["ZE"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Título bloqueado na base
                ["ZF"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Sistema em contingência – título valor maior que referência
                ["ZG"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Sistema em contingência – título vencido
                ["ZH"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Sistema em contingência – título indexado
                ["ZI"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Beneficiário divergente
                ["ZJ"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Limite de pagamentos parciais excedido
                ["ZK"] = SituacaoDaOcorrenciaEnum.Rejeitado.To<int>(), //Boleto já liquidado
            };
            // A fresh dictionary is returned on each call, and the status values are ints rather
            // than the enum. Convert them back before comparing them with SituacaoDaOcorrenciaEnum
            // members.
            return situacoes;
        }
    }
}
