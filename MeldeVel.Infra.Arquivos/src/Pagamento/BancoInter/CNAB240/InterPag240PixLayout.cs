/*
 * Describes one CNAB 240 payment layout with PIX support to code that works through
 * ILayoutDePagamento: fixed identifiers, bank codes, countries and a layout type as properties,
 * plus three lookup tables built by methods. ObterFinalidades supplies the payment purpose codes,
 * ObterOcorrencias turns return occurrence codes into text, and ObterSituacaoDasOcorrencias turns
 * the same codes into an integer situation taken from SituacaoDaOcorrenciaEnum. The class keeps no
 * fields or shared state. Every list and dictionary is built anew on each access, so no call order
 * is needed, and a caller can change what it receives without affecting later calls.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;
using SituacoesDaOcorrenciaMeldeVel240 = MeldeVel.Infra.Arquivos.Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoInter.CNAB240
{
    /// <summary>
    /// The class has no constructor parameters and no fields, so any two instances behave the same.
    /// The cost of that design is that each property access or method call rebuilds its collection.
    /// A caller that resolves many occurrence codes, for example while reading a return file line
    /// by line, should keep one dictionary from ObterOcorrencias and one from
    /// ObterSituacaoDasOcorrencias and reuse them, rather than calling the methods once per code.
    /// </summary>
    public class InterPag240PixLayout : ILayoutDePagamento
    {
        /// <summary>
        /// A constant true. Through it the layout declares PIX support, which matches the
        /// P-prefixed occurrence codes found in both lookup tables below.
        /// </summary>
        public bool PixImplementado => true;
        /// <summary>
        /// The identifier that consumers of the interface see for this layout. It begins with
        /// "077", the same string as the only entry in CodigosDeBanco. Changing this literal
        /// changes the identifier the layout is known by, so anything that matches on the old text
        /// will no longer find it.
        /// </summary>
        public string CodigoDoLayout => "077_CNAB240";
        /// <summary>
        /// Display text only. Nothing in this class reads it back or compares it.
        /// </summary>
        public string DescricaoDoLayout => "INTER Padrão CNAB 240 com PIX";
        /// <summary>
        /// A new single-element list is created on every access, so adding to or removing from the
        /// returned list never changes what the next access returns. Matching against it is plain
        /// string equality, which means a bank code has to be given in the same three-character
        /// form, "077". The value "77" is a different string and would not match.
        /// </summary>
        public List<string> CodigosDeBanco => new List<string> { "077" };
        /// <summary>
        /// As with CodigosDeBanco, each access creates a new list, here holding the single entry
        /// "BR". Matching is again exact string comparison, so a lowercase "br" would not match.
        /// </summary>
        public List<string> Paises => new List<string> { "BR" };
        /// <summary>
        /// The layout type is reported as an int, not as the enum, by means of the same
        /// To&lt;int&gt;() extension that the situation table further down uses. The enum member
        /// chosen, LayoutRemessaERetorno, is the only input to this value.
        /// </summary>
        public int TipoLayout => EnumTipoLayoutGenerico.LayoutRemessaERetorno.To<int>();

        /// <summary>
        /// Builds the table of payment purposes, keyed by five-character, zero-padded code strings,
        /// with a human-readable name as the value. The keys are plain strings and are compared
        /// exactly. A caller that holds the purpose as the number 4, or as the text "0004", has to
        /// pad it to "00004" before looking it up, or the lookup will miss.
        /// </summary>
        public Dictionary<string, string> ObterFinalidades()
        {
            // Entries are written with indexer initializers. If a key is repeated, the later value
            // silently replaces the earlier one instead of throwing, as an Add-based collection
            // initializer would. The table holds three entries: "00004", "00005" and "00010". A
            // caller that asks for any other key through the indexer gets a KeyNotFoundException,
            // while TryGetValue returns false.
            var cbDependencias = new Dictionary<string, string>
            {
                ["00004"] = "Pagamento de Salários",
                ["00005"] = "Pagamento de Fornecedor",
                ["00010"] = "Crédito em Conta",
            };

            // Returns the freshly built instance, and the caller owns it outright. Changes made to
            // it stay local to that caller and do not appear in later calls.
            return cbDependencias;
        }

        /// <summary>
        /// Builds the lookup from return occurrence codes to their descriptions. Most keys are two
        /// characters long, but one key, "G", is a single character. A caller that cuts a fixed
        /// two-character slice from a record therefore cannot reach "G" unless it trims that slice
        /// first. The dictionary uses the default string comparer, so keys are case-sensitive: "aa"
        /// does not find "AA". An unknown code throws KeyNotFoundException through the indexer, and
        /// TryGetValue returns false for it.
        /// </summary>
        public Dictionary<string, string> ObterOcorrencias()
        {
            // The description values carry trailing spaces. A caller that displays them, or
            // compares them with other text, sees that padding unless it trims. The comment lines
            // inside the initializer only group the codes and have no effect on the result. As in
            // ObterFinalidades, the entries use indexer syntax, so a duplicated key would keep its
            // last value without any error. The key set here matches the key set in
            // ObterSituacaoDasOcorrencias.
            Dictionary<string, string> ocorrenciasMeldeVel240 = new()
            {
                //TABELA EST. CODIGO DE MOVIMENTO
                ["00"] = "Crédito ou Débito Efetivado                                                   ",
                ["01"] = "Insuficiência de Fundos - Débito Não Efetuado                                 ",
                ["02"] = "Crédito ou Débito Cancelado pelo Pagador/Credor                               ",
                ["03"] = "Débito Autorizado pela Agência - Efetuado                                     ",
                //TABELA EST/SERV CODIGO RETORNO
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
                ["G"] = "CPF/CNPJ do usuário recebedor incorreto                                       ",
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
                ["PA"] = "Pix não efetivado                                                             ",
                ["PB"] = "Transação interrompida devido a erro do PSP do Recebedor                     ",
                ["PD"] = "Tipo incorreto para a conta transacional especificada                         ",
                ["PE"] = "Tipo de transação não é suportado/autorizado na conta transacional especificada",
                ["PH"] = "Ordem rejeirada pelo PSP do recebedor                                         ",
                ["PI"] = "ISPB do PSP do Pagador inválido ou inexistente                                ",
                ["PJ"] = "Chave não cadastrada no DICT                                                  ",
                ["PK"] = "QR code inválido/Vencido                                                      ",
                ["PM"] = "Chave de pagamento inválida                                                   ",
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

            // A new dictionary is returned on every call. For example, "AG" yields the text
            // "Agência/Conta Corrente/DV Inválido" followed by its trailing spaces, and "PJ"
            // yields the text that begins "Chave não cadastrada no DICT".
            return ocorrenciasMeldeVel240;
        }

        /// <summary>
        /// Builds the second half of the code lookup: each occurrence code maps to an integer
        /// situation instead of to text. Its keys are the same codes as those in ObterOcorrencias.
        /// A caller can therefore take one code from a return record and get both a description and
        /// a situation, as long as the two tables are kept aligned. When a code is added, removed
        /// or renamed in one table, it must be changed in the other as well. Otherwise one of the
        /// two lookups for that code will miss.
        /// </summary>
        public Dictionary<string, int> ObterSituacaoDasOcorrencias()
        {
            // Only "00" and "03" map to Liquidado, and only "BD" and "BE" map to Agendado. Every
            // other key maps to Rejeitado, so the description text does not decide the situation.
            // For example, "BF" has a description that reads as a success, yet its situation is
            // Rejeitado. Each value is converted with To<int>() when the table is built, so
            // callers receive plain ints. As an example, "03" gives Liquidado's int, "BE" gives
            // Agendado's int, and "PA" gives Rejeitado's int.
            Dictionary<string, int> meldeVelOcorrencias = new()
            {
                //OCORRENCIA PARA O SEGMENTO A
                ["00"] = SituacoesDaOcorrenciaMeldeVel240.Liquidado.To<int>(),
                ["01"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["02"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["03"] = SituacoesDaOcorrenciaMeldeVel240.Liquidado.To<int>(),
                ["AA"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["AB"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["AC"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["AD"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["AE"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["AF"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["AG"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["AH"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["AI"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["AJ"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["AK"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["AL"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["AM"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["AN"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["AO"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["AP"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["AQ"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["AR"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["AS"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["AT"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["AU"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["AV"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["AW"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["AX"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["AY"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["AZ"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["BA"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["BB"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["BC"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["BD"] = SituacoesDaOcorrenciaMeldeVel240.Agendado.To<int>(),
                ["BE"] = SituacoesDaOcorrenciaMeldeVel240.Agendado.To<int>(),
                ["BF"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["BG"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["BH"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["BI"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["BJ"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["BK"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["BL"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["BM"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["BN"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["BO"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["BP"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["BQ"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["BR"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["BS"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["CA"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["CB"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["CC"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["CD"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["CE"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["CF"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["CG"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["CH"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["CI"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["CJ"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["CK"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["CL"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["CM"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["CN"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["CO"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["CP"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["G"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["HA"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["HB"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["HC"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["HD"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["HE"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["HF"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["HG"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["HH"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["HI"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["HJ"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["HK"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["HL"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["HM"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["HN"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["HO"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["HP"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["HQ"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["HR"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["HS"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["HT"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["HU"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["HV"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["HW"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["HX"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["HY"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["HZ"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["H1"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["H2"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["H3"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["H4"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["H5"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["H7"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["H8"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["IA"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["IB"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["IC"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["ID"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["IE"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["IF"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["IG"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["IH"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["II"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["IJ"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["IK"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["IL"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["IM"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["IN"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["IO"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["IP"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["IQ"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["IR"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                //PIX QR CODE
                ["PA"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["PB"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["PD"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["PE"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["PH"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["PI"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["PJ"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["PK"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["PM"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["TA"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["YA"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["YB"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["YC"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["YD"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["YE"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["YF"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["ZA"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["ZB"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["ZC"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["ZD"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["ZE"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["ZF"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["ZG"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["ZH"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["ZI"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["ZJ"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
                ["ZK"] = SituacoesDaOcorrenciaMeldeVel240.Rejeitado.To<int>(),
            };

            // A new instance is returned on every call, and the caller owns it. Its values are
            // ints rather than enum members, so a caller that needs the enum has to convert the
            // number back to SituacaoDaOcorrenciaEnum. A code missing from this table throws
            // KeyNotFoundException through the indexer, even when ObterOcorrencias still has a
            // description for it.
            return meldeVelOcorrencias;
        }
    }
}
