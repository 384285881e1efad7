/*
 * Holds fixed code tables for boleto collection with one bank: return occurrences with their
 * reason codes and the boleto status each maps to, document types with their short codes, and
 * remittance instruction codes. Each of the four overrides takes no arguments, touches no fields
 * and builds its collection from literals, so they share no state and can be called in any order.
 * OcorrenciaBancarias is the only nested table: a flat list of occurrences, seventeen of which own
 * a separate reason list whose entries carry their own status. The other three are flat
 * dictionaries keyed by two-digit code strings.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoC6
{
    using System.Collections.Generic;
    using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
    using MeldeVel.Infra.Tipos.Extensoes;
    /// <summary>
    /// Return-file and remittance reference tables for this bank. Every method builds and returns a
    /// new collection on each call, so a caller that edits the result does not affect later calls.
    /// </summary>
    public class TabelasDoBancoC6 : TabelasDoBanco
    {
        /// <summary>
        /// Builds the return occurrence list. Each occurrence code carries the boleto status it
        /// maps to, and some also carry a list of reason codes with their own status. Reason codes
        /// are scoped to their occurrence: the same code can appear under more than one occurrence
        /// (9104, 9250 to 9267 under both 03 and 17; 9105 and 9216 to 9223 under both 06 and 75). A
        /// lookup therefore has to match the occurrence code and the reason code together, not the
        /// reason code alone.
        /// </summary>
        public override List<OcorrenciaBancaria> OcorrenciaBancarias()
        {
            // Entries are added in code order. Nothing here sorts or indexes the list, so anything
            // that needs a specific code has to search for it.
            var retorno = new List<OcorrenciaBancaria>();

            // Occurrences without reasons are added inline. Their Motivos property is never set
            // here.
            retorno.Add(new OcorrenciaBancaria
                        {
                            Codigo = "02",
                            Descricao = "Entrada Confirmada",
                            StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                        });
            // This variable is reused for every occurrence that has reasons. Each new instance
            // must be added to the list before the variable is reassigned, or the previous
            // occurrence is dropped.
            var ocorrenciaBancaria = new OcorrenciaBancaria()
                                 {
                                     Codigo = "03",
                                     Descricao = "ENTRADA REJEITADA                                                                         ",
                                     StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                                 };
            // Rejection reasons for occurrence 03. Every one of them maps to Rejeitado, the same
            // as the occurrence itself.
            List<OcorrenciaBancariaMotivo> ocorrenciaBancariaMotivosCodigosOcorrencia = new List<OcorrenciaBancariaMotivo>();
            // Reason codes are four-character strings. They are matched as text, so leading zeros
            // and length matter.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
            {
                Codigo = "9000",
                Descricao = "data vencimento menor que o prazo de aceitação do título                                                          ",
                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
            }
                                                          );
                                                          
            // A return record carrying occurrence 03 with reason 9001 lands on this entry. The
            // same reason under occurrence 06 or 17 finds nothing, because neither of those lists
            // contains 9001.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9001",
                    Descricao = "sacado bloqueado por atraso                                                                                       ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
                                                          
            // Reason 9002 is the first of several entries about the optional record. 9084 to 9086
            // and 9093 further down cover the same record, so a search of the descriptions by
            // keyword returns more than one row.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9002",
                    Descricao = "registro opcional inválido                                                                                        ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // Reason 9003 is a postal-code check on the payer. The other payer postal-code
            // rejections, 9081, 9091 and 9999, sit in separate places, so they cannot be found by
            // scanning the codes next to this one.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9003",
                    Descricao = "cep sem praça de cobrança                                                                                         ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9004 and 9081 read almost the same, with the second adding the postal-code
            // condition. They stay separate entries because lookup is by code string, not by
            // description.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9004",
                    Descricao = "prazo insuficiente para cobrança do título                                                                        ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9005 to 9008 are generic field-format errors. Their descriptions end in trailing
            // spaces, so text shown to a user or compared with other text has to be trimmed, or
            // compared with the spaces included.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9005",
                    Descricao = "Campo numérico inválido                                                                                           ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // Codes 9000 through 9023 appear here with no gaps. That run ends at 9023, after which
            // the list jumps straight to 9081.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9006",
                    Descricao = "Campo texto inválido                                                                                              ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9007 is stored as the four-character string "9007". A reader that parses the reason
            // as a number and formats it back must keep four digits, since "907" would match no
            // entry.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9007",
                    Descricao = "Campo tipo data inválido                                                                                          ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // The status is stored as the int returned by To<int>() on the enum member, not as the
            // enum itself, so a caller comparing statuses has to convert the same way.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9008",
                    Descricao = "Caractere inválido                                                                                                ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9009 concerns the payer and issuer documents being equal. Most descriptions in this
            // block are lower case, so a case-sensitive comparison against a capitalised form of
            // the same words fails.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9009",
                    Descricao = "cpf/cnpj do sacado e emitente devem ser diferentes                                                                ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9010 and 9011 both test the issue date, one against the due date and one against the
            // current date. They are two codes with the same Rejeitado status.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9010",
                    Descricao = "data vencimento menor que a data de emissão                                                                       ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // Each reason object is created in its own initializer, so no two entries share an
            // instance even where the texts are close.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9011",
                    Descricao = "data emissão maior que a data atual                                                                               ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9012 names the payer's state and 9013 the issuer's. The pair differ only in that
            // word, so an edit to one must check which party its text names.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9012",
                    Descricao = "uf sacado inválido                                                                                                ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // The issuer checks continue much later, with 9041, 9042, 9068 and 9070 to 9073 placed
            // after 9999 rather than next to this entry.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9013",
                    Descricao = "uf emitente inválido                                                                                              ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9014 is the generic missing-required-field rejection. Its text names no field,
            // unlike 9015 to 9018 that follow.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9014",
                    Descricao = "Campo obrigatório não preenchido                                                                                  ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9015 and 9016 are the payer-side document checks. The issuer-side equivalents are
            // 9068 for the individual form and 9042 for the company form, placed far below.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9015",
                    Descricao = "cpf do sacado inválido                                                                                            ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // Each Add appends at the end, so an entry's index depends only on how many Add calls
            // come before it. Inserting a new reason anywhere above shifts the index of every
            // later entry.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9016",
                    Descricao = "cnpj do sacado inválido                                                                                           ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9017 and 9019 concern the payer's registration at the bank rather than the format of
            // the sent fields, while 9018 between them is a format check on the payer type.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9017",
                    Descricao = "o nome do sacado enviado não confere com o nome do sacado cadastrado no sistema para este cnpj/cpf                ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9018",
                    Descricao = "tipo do sacado inválido                                                                                           ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9019 and 9001 both report a blocked payer, with 9001 adding the overdue cause. A
            // caller grouping blocked-payer rejections has to list both codes.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9019",
                    Descricao = "o sacado está bloqueado                                                                                           ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // The 9020 description holds a doubled space inside the sentence, so an exact text
            // match has to keep it.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9020",
                    Descricao = "o endereço do sacado esta com o  tamanho esta maior que o permitido                                               ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9021 to 9023 concern the nosso número: its check digit, whether a range is
            // registered, and whether the number falls in that range. Other codes on the same
            // field, such as 9079, 9090, 9097, 9098 and 9106, sit elsewhere in the list.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9021",
                    Descricao = "digito do nosso numero inválido                                                                                   ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9022 needs a registered range for the bank and account, and 9023 needs the number to
            // fall inside it.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9022",
                    Descricao = "não existe faixa cadastrada para o banco e a conta                                                                ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // After 9023 the next Add is 9081, so the codes between them that this list holds are
            // added later, after 9999.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9023",
                    Descricao = "o nosso numero esta fora da faixa cadastrada para o cedente                                                       ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // These reason codes are not in numeric order. They are grouped as listed rather than
            // sorted, so no search over this list may assume sorted codes.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9081",
                    Descricao = "prazo insuficiente para cobrança do título neste cep                                                              ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9084 to 9086 compare the optional record with the title line on the seu número, the
            // due date and the face value, one code for each field.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9084",
                    Descricao = "seu número do registro opcional diferente da linha do registro do título                                          ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9085 is the due-date member of that comparison. Its description ends with a full
            // stop before the padding, unlike 9084.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9085",
                    Descricao = "data de vencimento do registro opcional diferente da linha do registro do título.                                 ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9086 compares the face value at the due date. The table holds only the code and text
            // of the check, no amounts.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9086",
                    Descricao = "valor do título no vencimento do registro opcional diferente da linha do registro do título.                      ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9087 concerns direct-collection portfolios, which 9047 and 9107 also address later
            // in the list.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9087",
                    Descricao = "os títulos de carteira de cobrança direta só podem ser enviados para contas de cobrnaça direta. acao:             ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // There is no 9088 between 9087 and 9089, so occurrence 03 with reason 9088 finds no
            // reason entry here.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9089",
                    Descricao = "código cmc7 invalido                                                                                              ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9090 rejects a nosso número already used for the same bank and account. 9098 below
            // reports the other side of it, more than one title found for a number.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9090",
                    Descricao = "entrada - nosso número já está sendo utilizado para mesmo banco / conta                                           ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9091 checks the payer's postal code against the state sent, which differs from 9003,
            // where the postal code has no collection location.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9091",
                    Descricao = "cep do sacado não pertence ao estado da federação (uf) informado                                                  ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9092 rejects the fine type. The fine-date check is 9240, in the 92xx group further
            // down.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9092",
                    Descricao = "tipo de multa inválido                                                                                            ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9093 is the issuer optional-record check. 9100 refuses issuer records the
            // configuration does not allow, and 9101 reports issuer data that was not sent.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9093",
                    Descricao = "registro opcional de emitente inválido                                                                            ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9094 to 9096 are not present; the list resumes at 9097.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9097",
                    Descricao = "O campo Nosso Número não foi informado ou não foi possivel identificar o titulo.                                  ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9098 reports several titles found for one nosso número, the opposite of 9097 just
            // above, where none could be identified.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9098",
                    Descricao = "foi encontrado mais de um título para esse nosso número.                                                          ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // The 9099 literal sits on its own line only for layout. It is one string, and its
            // text asks for a field to be filled in a registration.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9099",
                    Descricao =
                        "preencha o campo de 'conta de cobrança' no cadastro de carteira por cedente.                                      ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // Putting the literal on the next line after Descricao = has no effect on the stored
            // string.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9100",
                    Descricao =
                        "título possui registro opcional de emitente e a sua configuração não permite envio de títulos de terceiros.       ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9102 is not in the list, so the run goes from 9101 to 9103.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9101",
                    Descricao = "título possui emitente, porém seus dados não foram informados.                                                    ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9103 rejects an open title that repeats the cedente, seu número, due date, value and
            // issuer of another one: all five fields together make the duplicate.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9103",
                    Descricao =
                        "ja existe titulo em aberto cadastrado para este cedente/seu numero/data vencimento/valor e emitente               ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // The text of 9104 matches occurrence 17's entry for the same code once trailing
            // spaces are removed, so compare trimmed strings if the two need to agree.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9104",
                    Descricao = "impedido pela legislação vigente                                                                                  ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9105 is skipped here. That code lives in the settlement lists of 06 and 75 with
            // status Baixado, so under 03 it resolves to nothing.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9106",
                    Descricao = "nosso numero nao informado                                                                                        ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // After 9106 the list jumps to 9232. Codes 9232 to 9236 are refusals on credit or
            // relationship grounds rather than field errors.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9232",
                    Descricao = "Sacado pertence a empresa do grupo (coligada)                                                                     ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9233 is a refusal requested by the credit or commercial board, and it names no field
            // the user could correct.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9233",
                    Descricao = "Por solicitação da diretoria de crédito/comercial                                                                 ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9234 refuses a payer with no relation to the cedente, closing the group that began
            // with 9232's related-company case.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9234",
                    Descricao = "Inexistência de relação com o cedente                                                                             ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9235 and 9236 are both general fallbacks, the second worded as a refusal, so a
            // caller has no finer reason to show for either.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9235",
                    Descricao = "Outros                                                                                                            ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9236",
                    Descricao = "Recusado - Outros Motivos                                                                                         ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9240 pairs with 9092: that one rejects the fine type, this one a fine date earlier
            // than the due date.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9240",
                    Descricao = "Data multa menor que data de vencimento do título                                                                 ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9250 to 9267 cover the divergent-value payment rules: authorisation type, minimum
            // and maximum, and the partial payment count. All of them except 9253 also sit under
            // occurrence 17.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9250",
                    Descricao = "Tipo de autorização para recebimento de valor divergente inválido                                                 ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9251 rejects the value-or-percentage indicator, the same field that 9260 later ties
            // to a mandatory minimum.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9251",
                    Descricao = "Indicativo Tipo de valor ou percentual inválido                                                                   ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9253, the more specific partial-payment count rule, is absent here and present only
            // under 17, so 03 with 9253 finds no reason.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9252",
                    Descricao = "Quantidade de pagamento parcial inválido                                                                          ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9254 and 9255 reject the minimum and maximum themselves. 9263 to 9265 later say
            // which of the two must or must not be sent for authorisation types 2, 3 and 4.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9254",
                    Descricao = "Mínimo não aceito para o título                                                                                   ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9255 is the last code before the out-of-sequence 9052 and 9230.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9255",
                    Descricao = "Máximo não aceito para o título                                                                                   ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9052, 9230 and the codes that follow sit after 9255 in this list. The list order is
            // not the numeric order.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9052",
                    Descricao = "Data de desconto 2 inválida                                                                                       ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9230 is the second discount's value and 9052 its date. Both sit in the 92xx group
            // here and under 17, although 9052 falls numerically between 9051 and 9053.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9230",
                    Descricao = "Valor desconto 2 inválido                                                                                         ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9258 and 9259 are the third discount's date and value, in the same date-then-value
            // order as 9052 and 9230.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9258",
                    Descricao = "Data de desconto 3 inválida                                                                                       ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9259",
                    Descricao = "Valor desconto 3 inválido                                                                                         ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9260 makes the minimum mandatory whenever the value-or-percentage type is sent, a
            // cross-field rule tied to 9251.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9260",
                    Descricao = "Mínimo é obrigatório quando informado o tipo valor ou percentual                                                  ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // Type 31 in this text is the key ObterEspeciesDeDocumentos gives to the credit-card
            // invoice type.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9261",
                    Descricao = "Tipo de autorização de recebimento de valor divergente não permitio para tipo de título 31                        ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // The 03 text of 9262 stops at "qualquer", while the 17 text goes on with "valor", so
            // the two entries for this code differ in wording, not only in padding.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9262",
                    Descricao =
                        "Para especie de título diferente de fatura de cartão de crédito não é possível informar o tipo aceita qualquer    ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9263 to 9265 each name one authorisation type, 2, 3 and 4 in that order, and state
            // which of minimum and maximum it requires.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9263",
                    Descricao = "Mínimo e Máximo tem que ser informado para o tipo de autorização de valor divergente igual a 2                    ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9264",
                    Descricao = "Mínimo e Máximo não devem ser informados para o tipo de autorização de valor divergente igual a 3                 ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // The 9265 description has no trailing spaces, unlike its neighbours, so trimming
            // leaves it unchanged.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9265",
                    Descricao = "Mínimo deve ser informado e Máximo não pode ser informado para o tipo de autorização de valor divergente igual a 4", 
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9266 and 9267 apply only to credit-card invoice titles, type 31 in the document-type
            // table.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9266",
                    Descricao = "Valor não permitido para tipo de título fatura de cartão de crédito                                               ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9267 forbids interest, fine, rebate, discount and protest on that title type.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9267",
                    Descricao = "Não é permitido ter juros, multa, abatimento, desconto ou protesto tipo de título fatura de cartão de crédito     ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9999 is followed by 9024 onward, so the reason list is not sorted.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9999",
                    Descricao = "cep do sacado inválido                                                                                          ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // From 9024 on the list holds a second run of mostly consecutive codes, added after
            // the 92xx group, with format checks and checks on the title's current state.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9024",
                    Descricao = "identificação do título inválida                                                                        ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9025 to 9027 refuse an instruction because the title is already written off, settled
            // or in protest. They are filed under 03 even though they concern an existing title.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
               {
                   Codigo = "9025",
                    Descricao = "ocorrência não permitida pois o título esta baixado                                                     ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
               {
                   Codigo = "9026",
                    Descricao = "ocorrência não permitida pois o título esta liquidado                                                   ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
               {
                   Codigo = "9027",
                    Descricao = "ocorrência não permitida pois o título esta em protesto                                                 ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9028 blocks a due-date change on the discount portfolio, while 9032 below reports a
            // failed due-date extension in general.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
               {
                   Codigo = "9028",
                    Descricao = "não é permitida alteração de vencimento para carteira de desconto                                       ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9029 and 9033 both involve the title's situation: one calls it invalid, the other
            // says it does not allow the event.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
               {
                   Codigo = "9029",
                    Descricao = "situação do título inválida                                                                             ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9030 and 9031 are the rebate grant and rebate cancel failures, worded like
            // remittance instructions 04 and 05 in ObterAcoesDaRemessa.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
               {
                   Codigo = "9030",
                    Descricao = "não foi possível conceder o abatimento                                                                  ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
               {
                   Codigo = "9031",
                    Descricao = "não existe abatimento a ser cancelado                                                                   ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
               {
                   Codigo = "9032",
                    Descricao = "não foi possível prorrogar a data de vencimento do título                                               ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
               {
                   Codigo = "9033",
                    Descricao = "evento não permitido para situação do título                                                            ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9034 refers to cheques, which the document-type table lists under key 10.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
               {
                   Codigo = "9034",
                    Descricao = "evento não permitido para cheques                                                                       ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9035 expects the record code to be 1. The digit is text inside the description, and
            // nothing in this class checks it.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
               {
                   Codigo = "9035",
                    Descricao = "o código do registro esta diferente de 1                                                                ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9036 and 9037 cover the branch and the deposit account number.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
               {
                   Codigo = "9036",
                    Descricao = "Agência inválida                                                                                        ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
               {
                   Codigo = "9037",
                    Descricao = "Número da Conta Corrente para depósito Inválido                                                         ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9038 compares the cedente's company document in the file with the one registered for
            // the file, while 9040 reports the document not found at all.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
               {
                   Codigo = "9038",
                    Descricao = "o cnpj do cedente passado para o arquivo não confere com o cnpj do cedente cadastrado para o arquivo    ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9039 is absent, so the run steps from 9038 to 9040.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
               {
                   Codigo = "9040",
                    Descricao = "cnpj do cedente não encontrado no cadastro                                                              ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9041 and 9042 begin the issuer checks that go on at 9068 and 9070 to 9073; 9043 and
            // 9044 are not present.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
               {
                   Codigo = "9041",
                    Descricao = "tipo do emitente inválido                                                                               ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
               {
                   Codigo = "9042",
                    Descricao = "cnpj do emitente inválido                                                                               ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // This description is exactly 104 characters with no trailing padding. Unlike most
            // rows here, it is not padded out to a common width.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                                                           {
                                                               Codigo = "9045",
                                                               Descricao =
                                                                   "campo nosso numero deve ter um valor de, no máximo , 10 digitos quando a carteira de cobrança não é dire",
                                                               StatusTitulo =
                                                                   StatusDeBoletoEnum.Rejeitado.To<int>()
                                                           }
                                                          );

            // 9046 and 9045 both concern the nosso número field, 9045 limiting it to ten digits
            // depending on the portfolio. 9107 later sets the direct-collection limit.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9046",
                    Descricao = "no campo nosso número a identificação do título esta inválida                                           ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9047 rejects missing bank and account for direct collection, a third code on that
            // portfolio beside 9087 and 9107.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9047",
                    Descricao = "banco e conta de cobrança direta não informados                                                         ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9048 is absent, and the list goes on with the acceptance flag check, 9049.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9049",
                    Descricao = "campo aceite enviado com valor nulo ou inválido                                                         ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9050 and 9051 are the issue-date and due-date format checks, distinct from 9010 and
            // 9011, which compare dates with each other.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9050",
                    Descricao = "data de emisão inválida                                                                                 ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // After 9051 the list skips 9052, which was added earlier beside 9230, and continues
            // with 9053.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9051",
                    Descricao = "data de vencimento inválida                                                                             ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9053 and 9054 reject the title type as invalid or not found. The types this class
            // offers are the keys of ObterEspeciesDeDocumentos, though nothing here checks a code
            // against them.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9053",
                    Descricao = "especie de titulo invalida                                                                              ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9054",
                    Descricao = "especie de titulo não encontrada                                                                        ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9055 is the face value check; 9057 and 9058 check the rebate and discount values in
            // the same way.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9055",
                    Descricao = "valor de título inválido                                                                                ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9056 rejects the notary deadline. The refusals of a protest instruction itself are
            // listed under occurrence 90.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9056",
                    Descricao = "prazo de cartorio invalido                                                                              ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9057",
                    Descricao = "valor de abatimento inválido                                                                            ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9058",
                    Descricao = "valor de desconto inválido                                                                              ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9059 reports an invalid or unknown occurrence code. The instruction codes this class
            // offers for outgoing files are the keys of ObterAcoesDaRemessa.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9059",
                    Descricao = "código de ocorrência inválida ou inexistente                                                            ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9060 rejects the late-payment type. 9061 is absent, and 9062 to 9064 follow with the
            // daily interest value and the interest date.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9060",
                    Descricao = "tipo de mora inválido                                                                                   ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9062",
                    Descricao = "valor de juros ao dia inválido                                                                          ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9063 and 9064 both concern the interest date: one rejects it for falling before the
            // due date, the other for its format.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9063",
                    Descricao =
                        "a data de juros mora é anterior à data de vencimento. favor verificar estes campos.                     ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9064",
                    Descricao = "a data de juros mora inválida                                                                           ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9065 and 9066 are about record sequence numbers in the file rather than title data:
            // a number out of order and a malformed one.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9065",
                    Descricao = "número da sequência diferente do esperado                                                               ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9066",
                    Descricao = "numero de sequencia inválido                                                                            ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9067 is a catch-all for an invalid record and names no field.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9067",
                    Descricao = "registro inválido                                                                                       ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9068 is the issuer individual-document check. 9069 is absent, and 9070 to 9073 cover
            // the issuer's name, address, city and postal code.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9068",
                    Descricao = "cpf do emitente inválido                                                                                ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9070",
                    Descricao = "nome do emitente inválido                                                                               ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9071",
                    Descricao = "endereço do emitente inválido                                                                           ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9072",
                    Descricao = "cidade do emitente inválida                                                                             ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9073",
                    Descricao = "cep do emitente inválido                                                                                ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9074 rejects a contract not registered for the cedente, and 9075 rejects titles
            // already overdue on entry.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9074",
                    Descricao = "este contrato não está cadastrado para o cedente                                                        ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9075",
                    Descricao = "não é permitida a entrada de títulos vencidos                                                           ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9076 and 9077 are absent. 9078 rejects a title with no address, state or city at
            // all, unlike 9012 or 9071, which reject a value that was sent.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9078",
                    Descricao = "não existe endereço, uf e cidade para o título                                                          ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9079 is the general invalid nosso número code, beside the narrower 9021, 9045, 9046
            // and 9107.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9079",
                    Descricao = "nosso número inválido                                                                                   ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9080 to 9082 are not here, 9081 having been added in the first run. 9083 rejects a
            // title type the cedente cannot send with this portfolio.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9083",
                    Descricao = "o cedente não pode enviar esse tipo de título com esta carteira                                         ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9107 limits the nosso número for direct collection to ten positions plus a check
            // digit. Its description has no trailing spaces.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9107",
                    Descricao =
                        "tamanho máximo do nosso número para cobrança direta é 10 posições + digito(layout padrao matera/bradesco",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // 9224 is the last reason for 03 and the only 92xx code in the second run; it refuses
            // title insertion for a type G portfolio.
            ocorrenciaBancariaMotivosCodigosOcorrencia.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9224",
                    Descricao = "Carteira do Tipo G não pode inserir titulos.                                                            ",
                    StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                }
            );
            // The list is attached by reference after it is fully filled. Assigning it earlier
            // would give the same result, since the occurrence keeps the list itself.
            ocorrenciaBancaria.Motivos = ocorrenciaBancariaMotivosCodigosOcorrencia;
            // Adding here, before the variable is reassigned for 06, keeps occurrence 03 in the
            // result.
            retorno.Add(ocorrenciaBancaria);
            // 04 is a data change on entry and stays Confirmado. A reason code in the same return
            // record has no list here to resolve against.
            retorno.Add(new OcorrenciaBancaria
                        {
                            Codigo = "04",
                            Descricao = "Alteração de Dados (Entrada)",
                            StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                        });
            // Occurrence 05 maps to Cancelado, while 04 maps to Confirmado.
            retorno.Add(new OcorrenciaBancaria
                        {
                            Codigo = "05",
                            Descricao = "Alteração de Dados (Baixa)",
                            StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
                        });
            // Settlement occurrence 06. Both the occurrence and all of its reasons map to Baixado.
            ocorrenciaBancaria = new OcorrenciaBancaria()
                                  {
                                      Codigo = "06",
                                      Descricao = "LIQUIDAÇÃO NORMAL                                                                         ",
                                      StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                                  };
            // Each occurrence with reasons gets its own list instance, so editing one occurrence's
            // reasons never changes another's.
            List<OcorrenciaBancariaMotivo> ocorrenciaBancariaMotivosCodigosOcorrencia6 = new List<OcorrenciaBancariaMotivo>();
            // 9105 comes first here, as it does under 75. The two lists pad this text to different
            // widths, so the same code's strings differ by trailing spaces.
            ocorrenciaBancariaMotivosCodigosOcorrencia6.Add(new OcorrenciaBancariaMotivo
                                                          {
                                                              Codigo = "9105",
                                                              Descricao = "crédito retido                            ",
                                                              StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                                                          }
                                                              );

            // 9210 appears only under 06; a partial payment under 75 has no cheque settlement
            // reason.
            ocorrenciaBancariaMotivosCodigosOcorrencia6.Add(new OcorrenciaBancariaMotivo
                                                          {
                                                              Codigo = "9210",
                                                              Descricao = "liquidação em cheque                      ",
                                                              StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()

                                                          }
                                                              );

            // 9216 to 9219 name the settlement channel: cash at the counter, a correspondent bank,
            // electronic clearing and payment by account.
            ocorrenciaBancariaMotivosCodigosOcorrencia6.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9216",
                    Descricao = "liquidação no guichê de caixa em dinheiro ",
                    StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()

                }
            );
            ocorrenciaBancariaMotivosCodigosOcorrencia6.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9217",
                    Descricao = "liquidação em banco correspondente        ",
                    StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()

                }
            );
            ocorrenciaBancariaMotivosCodigosOcorrencia6.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9218",
                    Descricao = "liquidação por compensação eletrônica     ",
                    StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()

                }
            );
            // 9220 to 9222 are not in 06's list. 9222 appears under occurrence 96 as a fee
            // instead.
            ocorrenciaBancariaMotivosCodigosOcorrencia6.Add(new OcorrenciaBancariaMotivo
                {
                    Codigo = "9219",
                    Descricao = "liquidação por conta                      ",
                    StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()

                }
            );
            // new OcorrenciaBancariaMotivo() with empty parentheses builds the object the same way
            // as the initializers without them.
            ocorrenciaBancariaMotivosCodigosOcorrencia6.Add(new OcorrenciaBancariaMotivo()
                {
                    Codigo = "9223",
                    Descricao = "Liquidação por STR                        ",
                    StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()

                }
            );
            // The reason list is attached before the occurrence is added. The variable is
            // reassigned for 08 a few lines later.
            ocorrenciaBancaria.Motivos = ocorrenciaBancariaMotivosCodigosOcorrencia6;
            // 06 is appended after 05, which keeps the occurrence list in ascending code order.
            retorno.Add(ocorrenciaBancaria);
            // Occurrence 07 is added inline with no reasons, and maps to Cancelado.
            retorno.Add(new OcorrenciaBancaria()
                        {
                            Codigo = "07",
                            Descricao = "Liquidação após Baixa ",
                            StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
                        });

            // Occurrence 08 and its reason both map to BaixaEmCartorio.
            ocorrenciaBancaria = new OcorrenciaBancaria()
                                     {
                                         Codigo = "08",
                                         Descricao = "Liquidação em Cartório ",
                                         StatusTitulo = StatusDeBoletoEnum.BaixaEmCartorio.To<int>()
                                     };
            List<OcorrenciaBancariaMotivo> ocorrenciaBancariaMotivosCodigosOcorrencia8 = new List<OcorrenciaBancariaMotivo>();
            // 9201 is used only by occurrence 08 in this table.
            ocorrenciaBancariaMotivosCodigosOcorrencia8.Add(new OcorrenciaBancariaMotivo
                                                          {
                                                              Codigo = "9201",
                                                              Descricao = "liquidação em cartório",
                                                              StatusTitulo = StatusDeBoletoEnum.BaixaEmCartorio.To<int>()
                                                          }
                                                              );
            ocorrenciaBancaria.Motivos = ocorrenciaBancariaMotivosCodigosOcorrencia8;
            retorno.Add(ocorrenciaBancaria);
            // Occurrence 09 and all of its reasons map to Cancelado.
            ocorrenciaBancaria = new OcorrenciaBancaria()
                                     {
                                         Codigo = "09",
                                         Descricao = "Baixa Simples ",
                                         StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
                                     };
            // 09's reason list is not in numeric order: 9202, then 9237, then 9206.
            List<OcorrenciaBancariaMotivo> ocorrenciaBancariaMotivosCodigosOcorrencia9 = new List<OcorrenciaBancariaMotivo>();

            // 9202 describes a cash settlement at the counter, yet under 09 it maps to Cancelado,
            // while the similar settlement code 9216 under 06 maps to Baixado.
            ocorrenciaBancariaMotivosCodigosOcorrencia9.Add(new OcorrenciaBancariaMotivo
                                                          {
                                                              Codigo = "9202",
                                                              Descricao = "Liquidação no Guichê de Caixa em Dinheiro",
                                                              StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
                                                          }
                                                              );
            // 9237 is electronic clearing under 09. Under 06, electronic clearing settlement is
            // 9218 instead.
            ocorrenciaBancariaMotivosCodigosOcorrencia9.Add(new OcorrenciaBancariaMotivo
                                                          {
                                                              Codigo = "9237",
                                                              Descricao = "Compensação Eletrônica                   ",
                                                              StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
                                                          }
                                                              );

            ocorrenciaBancariaMotivosCodigosOcorrencia9.Add(new OcorrenciaBancariaMotivo
                                                          {
                                                              Codigo = "9206",
                                                              Descricao = "Em Cartório                              ",
                                                              StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()

                                                          }
                                                              );
            ocorrenciaBancaria.Motivos = ocorrenciaBancariaMotivosCodigosOcorrencia9;
            retorno.Add(ocorrenciaBancaria);
            // Occurrences 10 to 16 have no reason lists. 12, 13 and 14 map to Confirmado, and 15
            // and 16 map to Rejeitado.
            retorno.Add(new OcorrenciaBancaria()
                        {
                            Codigo = "10",
                            Descricao = "Baixa comandada do cliente arquivo ",
                            StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
                        });
            // There is no occurrence 11, so a return record with 11 finds no entry in this list.
            retorno.Add(new OcorrenciaBancaria()
                        {
                            Codigo = "12",
                            Descricao = "Abatimento concedido",
                            StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                        });
            // 12 and 13 grant and cancel a rebate, and both leave the title Confirmado.
            retorno.Add(new OcorrenciaBancaria()
                        {
                            Codigo = "13",
                            Descricao = "Abatimento cancelado",
                            StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                        });
            // 14 confirms a due-date change and carries no reasons.
            retorno.Add(new OcorrenciaBancaria()
                        {
                            Codigo = "14",
                            Descricao = "Vencimento alterado",
                            StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                        });
            // 15 reports a rejected write-off and maps to Rejeitado, not to Cancelado like the
            // client-commanded write-off 10.
            retorno.Add(new OcorrenciaBancaria()
                        {
                            Codigo = "15",
                            Descricao = "Baixa rejeitada",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        });
            // 16 is the generic instruction rejection and, unlike 17, carries no reason list.
            retorno.Add(new OcorrenciaBancaria()
                        {
                            Codigo = "16",
                            Descricao = "Instrução rejeitada",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        });
            // Occurrence 17 maps to Baixado, while every reason attached to it maps to Rejeitado.
            // The status a caller applies depends on whether it reads the occurrence status or the
            // reason status.
            ocorrenciaBancaria = new OcorrenciaBancaria()
                                 {
                                     Codigo = "17",
                                     Descricao = "Alterações de dados rejeitados",
                                     StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                                 };
            // This list repeats several of occurrence 03's codes with their own description
            // strings. An edit to a shared code's text has to be made in both places to stay
            // consistent.
            List<OcorrenciaBancariaMotivo> ocorrenciaBancariaMotivosCodigosOcorrencia17 = new List<OcorrenciaBancariaMotivo>();
            // 9104 opens 17's list. Of the codes placed before the divergent-value group, it is
            // the only one 17 shares with 03.
            ocorrenciaBancariaMotivosCodigosOcorrencia17.Add(new OcorrenciaBancariaMotivo
                                                           {
                                                               Codigo = "9104",
                                                               Descricao =
                                                                   "impedido pela legislação vigente                                                                                     ",
                                                               StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                                                           }
                                                              );
            // 9113 and 9114 are found only under 17. They refuse a change of portfolio or title
            // type in an alteration of other data, the wording remittance code 31 uses.
            ocorrenciaBancariaMotivosCodigosOcorrencia17.Add(new OcorrenciaBancariaMotivo
                                                           {
                                                               Codigo = "9113",
                                                               Descricao =
                                                                   "Não permitimos troca de carteira no evento de Alteração de Outros Dados.                                             ",
                                                               StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()

                                                           }
                                                              );

            ocorrenciaBancariaMotivosCodigosOcorrencia17.Add(new OcorrenciaBancariaMotivo
                                                           {
                                                               Codigo = "9114",
                                                               Descricao =
                                                                   "Não permitimos troca de tipo titulo no evento de Alteração de Outros Dados.                                          ",
                                                               StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()

                                                           }
                                                              );

            // From 9250 on, 17's entries follow the same order as 03's, with 9052 and 9230 placed
            // after 9255; only 9253 is extra.
            ocorrenciaBancariaMotivosCodigosOcorrencia17.Add(new OcorrenciaBancariaMotivo
                                                           {
                                                               Codigo = "9250",
                                                               Descricao =
                                                                   "Tipo de autorização para recebimento de valor divergente inválido                                                    ",
                                                               StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()

                                                           }
                                                              );

            ocorrenciaBancariaMotivosCodigosOcorrencia17.Add(new OcorrenciaBancariaMotivo
                                                           {
                                                               Codigo = "9251",
                                                               Descricao =
                                                                   "Indicativo Tipo de valor ou percentual inválido                                                                      ",
                                                               StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()

                                                           }
                                                              );

            ocorrenciaBancariaMotivosCodigosOcorrencia17.Add(new OcorrenciaBancariaMotivo
                                                            {
                                                                Codigo = "9252",
                                                                Descricao =
                                                                    "Quantidade de pagamento parcial inválido                                                                             ",
                                                                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()

                                                            }
                                                              );

            // 9253 appears only under occurrence 17, not under 03.
            ocorrenciaBancariaMotivosCodigosOcorrencia17.Add(new OcorrenciaBancariaMotivo
                                                            {
                                                                Codigo = "9253",
                                                                Descricao =
                                                                    "Quantidade de pagamento parcial inválido, somente é permitido um valor maior ou igual a quantidade de pagamentos     ",
                                                                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()

                                                            }
                                                              );
            ocorrenciaBancariaMotivosCodigosOcorrencia17.Add(new OcorrenciaBancariaMotivo
                                                            {
                                                                Codigo = "9254",
                                                                Descricao =
                                                                    "Mínimo não aceito para o título                                                                                      ",
                                                                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()

                                                            }
                                                              );

            ocorrenciaBancariaMotivosCodigosOcorrencia17.Add(new OcorrenciaBancariaMotivo
                                                            {
                                                                Codigo = "9255",
                                                                Descricao =
                                                                    "Máximo não aceito para o título                                                                                      ",
                                                                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()

                                                            }
                                                              );

            // 9052 is the second discount's date, kept beside its value code 9230 rather than with
            // the 90xx date checks.
            ocorrenciaBancariaMotivosCodigosOcorrencia17.Add(new OcorrenciaBancariaMotivo
                                                            {
                                                                Codigo = "9052",
                                                                Descricao =
                                                                    "Data de desconto 2 inválida                                                                                          ",
                                                                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()

                                                            }
                                                              );
            ocorrenciaBancariaMotivosCodigosOcorrencia17.Add(new OcorrenciaBancariaMotivo
                                                            {
                                                                Codigo = "9230",
                                                                Descricao =
                                                                    "Valor desconto 2 inválido                                                                                            ",
                                                                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()

                                                            }
                                                              );
            ocorrenciaBancariaMotivosCodigosOcorrencia17.Add(new OcorrenciaBancariaMotivo
                                                            {
                                                                Codigo = "9258",
                                                                Descricao =
                                                                    "Data de desconto 3 inválida                                                                                          ",
                                                                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()

                                                            }
                                                              );

            ocorrenciaBancariaMotivosCodigosOcorrencia17.Add(new OcorrenciaBancariaMotivo
                                                            {
                                                                Codigo = "9259",
                                                                Descricao =
                                                                    "Valor desconto 3 inválido                                                                                            ",
                                                                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()

                                                            }
                                                              );

            ocorrenciaBancariaMotivosCodigosOcorrencia17.Add(new OcorrenciaBancariaMotivo
                                                            {
                                                                Codigo = "9260",
                                                                Descricao =
                                                                    "Mínimo é obrigatório quando informado o tipo valor ou percentual                                                     ",
                                                                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()

                                                            }
                                                              );
            ocorrenciaBancariaMotivosCodigosOcorrencia17.Add(new OcorrenciaBancariaMotivo
                                                            {
                                                                Codigo = "9261",
                                                                Descricao =
                                                                    "Tipo de autorização de recebimento de valor divergente não permitio para tipo de título 31                           ",
                                                                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()

                                                            }
                                                              );
            ocorrenciaBancariaMotivosCodigosOcorrencia17.Add(new OcorrenciaBancariaMotivo
                                                            {
                                                                Codigo = "9262",
                                                                Descricao =
                                                                    "Para especie de título diferente de fatura de cartão de crédito não é possível informar o tipo aceita qualquer valor ",
                                                                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                                                            }
                                                              );

            ocorrenciaBancariaMotivosCodigosOcorrencia17.Add(new OcorrenciaBancariaMotivo
                                                            {
                                                                Codigo = "9263",
                                                                Descricao =
                                                                    "Mínimo e Máximo tem que ser informado para o tipo de autorização de valor divergente igual a 2                       ",
                                                                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                                                            }
                                                              );
            ocorrenciaBancariaMotivosCodigosOcorrencia17.Add(new OcorrenciaBancariaMotivo
                                                            {
                                                                Codigo = "9264",
                                                                Descricao =
                                                                    "Mínimo e Máximo não devem ser informados para o tipo de autorização de valor divergente igual a 3                    ",
                                                                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()

                                                            }
                                                              );
            ocorrenciaBancariaMotivosCodigosOcorrencia17.Add(new OcorrenciaBancariaMotivo
                                                            {
                                                                Codigo = "9265",
                                                                Descricao =
                                                                    "Mínimo deve ser informado e Máximo não pode ser informado para o tipo de autorização de valor divergente igual a 4   ",
                                                                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                                                            }
                                                              );
            ocorrenciaBancariaMotivosCodigosOcorrencia17.Add(new OcorrenciaBancariaMotivo
                                                            {
                                                                Codigo = "9266",
                                                                Descricao =
                                                                    "Valor não permitido para tipo de título fatura de cartão de crédito                                                  ",
                                                                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()

                                                            }
                                                              );
            // 9267 is the last of 17's 21 reasons.
            ocorrenciaBancariaMotivosCodigosOcorrencia17.Add(new OcorrenciaBancariaMotivo
                                                            {
                                                                Codigo = "9267",
                                                                Descricao =
                                                                    "Não é permitido ter juros, multa, abatimento, desconto ou protesto tipo de título fatura de cartão de crédito        ",
                                                                StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                                                            }
                                                              );
            ocorrenciaBancaria.Motivos = ocorrenciaBancariaMotivosCodigosOcorrencia17;
            // 17 is followed directly by 19; there is no occurrence 18.
            retorno.Add(ocorrenciaBancaria);
            // Occurrences 19 to 23 confirm protest-related instructions and map to Confirmado,
            // with no reasons attached.
            retorno.Add(new OcorrenciaBancaria
                        {
                            Codigo = "19",
                            Descricao = "Confirma instrução de protesto ",
                            StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                        });
            // 20 confirms a protest suspension, the result asked for by remittance codes 18 and
            // 19.
            retorno.Add(new OcorrenciaBancaria()
                        {
                            Codigo = "20",
                            Descricao = "Confirma instrução de sustação de protesto ",
                            StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                        });
            // 21 confirms a do-not-protest instruction, which is remittance code 10.
            retorno.Add(new OcorrenciaBancaria()
                        {
                            Codigo = "21",
                            Descricao = "Confirma instrução de não protestar ",
                            StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                        });
            // 22 is absent, and 23 reports the protest sent to the notary, keeping Confirmado.
            retorno.Add(new OcorrenciaBancaria()
                        {
                            Codigo = "23",
                            Descricao = "Protesto enviado a cartório ",
                            StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                        });
            // This description starts with a space, so an exact text match must include it.
            ocorrenciaBancaria = new OcorrenciaBancaria()
                                 {
                                     Codigo = "29",
                                     Descricao = " Sacado nao retirou boleto eletronicamente,enviado para correio",
                                     StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                                 };
            List<OcorrenciaBancariaMotivo> ocorrenciaBancariaMotivosCodigosOcorrencia29 = new List<OcorrenciaBancariaMotivo>();
            // This reason code, 1818, is the only one outside the 9xxx range.
            ocorrenciaBancariaMotivosCodigosOcorrencia29.Add(new OcorrenciaBancariaMotivo
                                                           {
                                                               Codigo = "1818",
                                                               Descricao =
                                                                   "boleto não retirado pelo sacado. reenviado pelo correio para carteiras com emissão pelo banco",
                                                               StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                                                           }
                                                              );
            ocorrenciaBancaria.Motivos = ocorrenciaBancariaMotivosCodigosOcorrencia29;
            // 29 and its only reason are both Rejeitado, so reading either status gives the same
            // result.
            retorno.Add(ocorrenciaBancaria);
            // Occurrence 32 and its reason both map to Cancelado.
            ocorrenciaBancaria = new OcorrenciaBancaria()
                                 {
                                     Codigo = "32",
                                     Descricao = "Baixa por ter sido protestado ",
                                     StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
                                 };
            List<OcorrenciaBancariaMotivo> ocorrenciaBancariaMotivosCodigosOcorrencia32 = new List<OcorrenciaBancariaMotivo>();
            // 9203 is used only under 32.
            ocorrenciaBancariaMotivosCodigosOcorrencia32.Add(new OcorrenciaBancariaMotivo
                                                           {
                                                               Codigo = "9203",
                                                               Descricao = "baixa protestado",
                                                               StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
                                                           }
                                                              );
            ocorrenciaBancaria.Motivos = ocorrenciaBancariaMotivosCodigosOcorrencia32;
            retorno.Add(ocorrenciaBancaria);
            // Occurrence 35 maps to Cancelado, and its two reasons carry their own different
            // statuses. A caller that honours the reason status will get a different result from
            // one that uses the occurrence status.
            ocorrenciaBancaria = new OcorrenciaBancaria()
                                 {
                                     Codigo = "35",
                                     Descricao = "Alegações do sacado",
                                     StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
                                 };
            List<OcorrenciaBancariaMotivo> ocorrenciaBancariaMotivosCodigosOcorrencia35 = new List<OcorrenciaBancariaMotivo>();
            // 9238 and 9239 are the payer refusing and accepting the boleto. With reason 9239 the
            // occurrence gives Cancelado and the reason gives Confirmado.
            ocorrenciaBancariaMotivosCodigosOcorrencia35.Add(new OcorrenciaBancariaMotivo
                                                           {
                                                               Codigo = "9238",
                                                               Descricao = "Pagador Rejeita Boleto",
                                                               StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                                                           }
                                                              );
            ocorrenciaBancariaMotivosCodigosOcorrencia35.Add(new OcorrenciaBancariaMotivo
                                                           {
                                                               Codigo = "9239",
                                                               Descricao = "Pagador Aceita Boleto",
                                                               StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                                                           }
                                                              );
            ocorrenciaBancaria.Motivos = ocorrenciaBancariaMotivosCodigosOcorrencia35;
            retorno.Add(ocorrenciaBancaria);
            // For occurrences 36 and 37, the occurrence maps to Cancelado and the reason maps to
            // Confirmado.
            ocorrenciaBancaria = new OcorrenciaBancaria()
                            {
                             Codigo = "36",
                             Descricao = "Custas de Edital ",
                             StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
                            };
            List<OcorrenciaBancariaMotivo> ocorrenciaBancariaMotivosCodigosOcorrencia36 =  new List<OcorrenciaBancariaMotivo>();
            // 9207 is used only under 36, and 9208 only under 37.
            ocorrenciaBancariaMotivosCodigosOcorrencia36.Add(new OcorrenciaBancariaMotivo
                                                           {
                                                               Codigo = "9207",
                                                               Descricao = "custas de edital",
                                                               StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()

                                                           }
                                                              );
            ocorrenciaBancaria.Motivos = ocorrenciaBancariaMotivosCodigosOcorrencia36;
            retorno.Add(ocorrenciaBancaria);
            // This description also starts with a space.
            ocorrenciaBancaria = new OcorrenciaBancaria()
                            {
                             Codigo = "37",
                             Descricao = " Custas de sustação judicial ",
                             StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
                            };
            List<OcorrenciaBancariaMotivo> ocorrenciaBancariaMotivosCodigosOcorrencia37 =  new List<OcorrenciaBancariaMotivo>();
            ocorrenciaBancariaMotivosCodigosOcorrencia37.Add(new OcorrenciaBancariaMotivo
                                                           {
                                                               Codigo = "9208",
                                                               Descricao = "custas de sustação de protesto",
                                                               StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                                                           }
                                                              );
            ocorrenciaBancaria.Motivos = ocorrenciaBancariaMotivosCodigosOcorrencia37;
            retorno.Add(ocorrenciaBancaria);
            // Occurrences 38 to 71 are added inline without reasons.
            retorno.Add(new OcorrenciaBancaria
                            {
                             Codigo = "38",
                             Descricao = "Título sustado judicialmente ",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        });
            // Occurrences 39 to 64 are absent. 65 marks a cheque payment awaiting clearing and
            // stays Confirmado, and 69 undoes a cheque settlement after the cheque is returned and
            // maps to Rejeitado.
            retorno.Add(new OcorrenciaBancaria
                        {
                            Codigo = "65",
                            Descricao = "Pagamento com Cheque - Aguardando compensação ",
                            StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                        });
            retorno.Add(new OcorrenciaBancaria
                        {
                            Codigo = "69",
                            Descricao = "Cancelamento de Liquidação por Cheque Devolvido",
                            StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                        });
            // 71 is a protest cancelled by the notary and maps to Confirmado, like the
            // confirmations 19 to 23.
            retorno.Add(new OcorrenciaBancaria
                        {
                            Codigo = "71",
                            Descricao = "Protesto cancelado pelo Cartório ",
                            StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                        });
            // Operational write-off 72. All four reasons, full or partial and inter- or
            // intra-bank, map to Cancelado.
            ocorrenciaBancaria = new OcorrenciaBancaria()
                                  {
                                      Codigo = "72",
                                      Descricao = "Baixa Operacional ",
                                     StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
                                  };
            List<OcorrenciaBancariaMotivo> ocorrenciaBancariaMotivosCodigosOcorrencia72 = new List<OcorrenciaBancariaMotivo>();
            // The four reasons run full inter-bank, full intra-bank, partial intra-bank, then
            // partial inter-bank.
            ocorrenciaBancariaMotivosCodigosOcorrencia72.Add(new OcorrenciaBancariaMotivo
                                                          {
                                                              Codigo = "9242",
                                                              Descricao = "Baixa Integral Interbancária                                   ",
                                                              StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
                                                          }
                                                              );
            ocorrenciaBancariaMotivosCodigosOcorrencia72.Add(new OcorrenciaBancariaMotivo
                                                          {
                                                              Codigo = "9243",
                                                              Descricao = "Baixa Integral Intrabancária                                   ",
                                                              StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
                                                          }
                                                              );
            ocorrenciaBancariaMotivosCodigosOcorrencia72.Add(new OcorrenciaBancariaMotivo
                                                          {
                                                              Codigo = "9244",
                                                              Descricao = "Baixa Parcial Intrabancária                                    ",
                                                              StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
                                                          }
                                                              );
            ocorrenciaBancariaMotivosCodigosOcorrencia72.Add(new OcorrenciaBancariaMotivo
                                                          {
                                                              Codigo = "9245",
                                                              Descricao = "Baixa Parcial Interbancária                                    ",
                                                              StatusTitulo = StatusDeBoletoEnum.Cancelado.To<int>()
                                                          }
                                                              );
            ocorrenciaBancaria.Motivos = ocorrenciaBancariaMotivosCodigosOcorrencia72;
            retorno.Add(ocorrenciaBancaria);
            // 74 cancels the operational write-off of 72 and maps to Confirmado where 72 maps to
            // Cancelado.
            retorno.Add( new OcorrenciaBancaria
                            {
                             Codigo = "74",
                             Descricao = "Cancelamento da Baixa Operacional ",
                             StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                        });
            // Partial payment 75 maps to Baixado, the same as full settlement 06, and reuses the
            // same reason codes apart from 9210.
            ocorrenciaBancaria = new OcorrenciaBancaria()
                                 {
                                     Codigo = "75",
                                     Descricao = "Pagamento Parcial ",
                                     StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                                 };
            List<OcorrenciaBancariaMotivo> ocorrenciaBancariaMotivosCodigosOcorrencia75 = new List<OcorrenciaBancariaMotivo>();
            ocorrenciaBancariaMotivosCodigosOcorrencia75.Add(new OcorrenciaBancariaMotivo
                                                          {
                                                              Codigo = "9105",
                                                              Descricao = "crédito retido                                                 ",
                                                              StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                                                          }
                                                              );
            ocorrenciaBancariaMotivosCodigosOcorrencia75.Add(new OcorrenciaBancariaMotivo
                                                          {
                                                              Codigo = "9216",
                                                              Descricao = "liquidação no guichê de caixa em dinheiro                      ",
                                                              StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                                                          }
                                                              );
            ocorrenciaBancariaMotivosCodigosOcorrencia75.Add(new OcorrenciaBancariaMotivo
                                                          {
                                                              Codigo = "9217",
                                                              Descricao = "liquidação em banco correspondente                             ",
                                                              StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                                                          }
                                                              );
            ocorrenciaBancariaMotivosCodigosOcorrencia75.Add(new OcorrenciaBancariaMotivo
                                                          {
                                                              Codigo = "9218",
                                                              Descricao = "liquidação por compensação eletrônica                          ",
                                                              StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                                                          }
                                                              );
            ocorrenciaBancariaMotivosCodigosOcorrencia75.Add(new OcorrenciaBancariaMotivo
                                                          {
                                                              Codigo = "9219",
                                                              Descricao = "liquidação por conta                                           ",
                                                              StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                                                          }
                                                              );
            ocorrenciaBancariaMotivosCodigosOcorrencia75.Add(new OcorrenciaBancariaMotivo
                                                          {
                                                              Codigo = "9223",
                                                              Descricao = "Liquidação por STR                                             ",
                                                              StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                                                          }
                                                              );
            ocorrenciaBancaria.Motivos = ocorrenciaBancariaMotivosCodigosOcorrencia75;
            retorno.Add(ocorrenciaBancaria);
            // Occurrence 90 maps to Baixado, while its reasons map to Rejeitado.
            ocorrenciaBancaria = new OcorrenciaBancaria()
                                 {
                                     Codigo = "90",
                                     Descricao = "Instrução de Protesto Rejeitada ",
                                     StatusTitulo = StatusDeBoletoEnum.Baixado.To<int>()
                                 };
            List<OcorrenciaBancariaMotivo> ocorrenciaBancariaMotivosCodigosOcorrencia90 = new List<OcorrenciaBancariaMotivo>();
            // 9108 to 9110 say why a protest instruction was refused: a type that cannot be
            // protested, a currency other than the real, and a payer postal code no registered
            // notary serves.
            ocorrenciaBancariaMotivosCodigosOcorrencia90.Add(new OcorrenciaBancariaMotivo
                                                           {
                                                               Codigo = "9108",
                                                               Descricao =
                                                                   "título pertence a uma espécie que não pode ser protestada.     ",
                                                               StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                                                           }
                                                              );
            ocorrenciaBancariaMotivosCodigosOcorrencia90.Add(new OcorrenciaBancariaMotivo
                                                           {
                                                               Codigo = "9109",
                                                               Descricao =
                                                                   "protesto não permitido para título com moeda diferente de real.",
                                                               StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                                                           }
                                                              );
            ocorrenciaBancariaMotivosCodigosOcorrencia90.Add(new OcorrenciaBancariaMotivo
                                                           {
                                                               Codigo = "9110",
                                                               Descricao =
                                                                   "cep do sacado não atendido pelos cartórios cadastrados.        ",
                                                               StatusTitulo = StatusDeBoletoEnum.Rejeitado.To<int>()
                                                           }
                                                              );
            ocorrenciaBancaria.Motivos = ocorrenciaBancariaMotivosCodigosOcorrencia90;
            retorno.Add(ocorrenciaBancaria);
            // Occurrence 95 uses NaoAlterar. It is added without a reason list.
            ocorrenciaBancaria = new OcorrenciaBancaria()
                                 {
                                     Codigo = "95",
                                     Descricao = "Troca Uso Empresa ",
                                     StatusTitulo = StatusDeBoletoEnum.NaoAlterar.To<int>()
                                 };
            // NaoAlterar appears on no other occurrence or reason in this method.
            retorno.Add(ocorrenciaBancaria);
            // Occurrences 96 to 99 are fee and cost entries. The occurrences and their reasons all
            // map to Confirmado.
            ocorrenciaBancaria = new OcorrenciaBancaria()
                                 {
                                     Codigo = "96",
                                     Descricao = "Emissão Extrato Mov. Carteira ",
                                     StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                                 };
            List<OcorrenciaBancariaMotivo> ocorrenciaBancariaMotivosCodigosOcorrencia96 = new List<OcorrenciaBancariaMotivo>();
            // 9213 is a fee for keeping an overdue title. It shares 96 with 9222, whose text
            // repeats 96's own description in lower case.
            ocorrenciaBancariaMotivosCodigosOcorrencia96.Add(new OcorrenciaBancariaMotivo
                                                           {
                                                               Codigo = "9213",
                                                               Descricao = "tarifa de manutenção de título vencido                         ",
                                                               StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                                                           }
                                                              );
            ocorrenciaBancariaMotivosCodigosOcorrencia96.Add(new OcorrenciaBancariaMotivo
                                                           {
                                                               Codigo = "9222",
                                                               Descricao = "emissão extrato mov. carteira                                  ",
                                                               StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                                                           }
                                                              );
            ocorrenciaBancaria.Motivos = ocorrenciaBancariaMotivosCodigosOcorrencia96;
            retorno.Add(ocorrenciaBancaria);
            ocorrenciaBancaria = new OcorrenciaBancaria()
                                 {
                                     Codigo = "97",
                                     Descricao = "Tarifa de sustação de protesto ",
                                     StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                                 };
            List<OcorrenciaBancariaMotivo> ocorrenciaBancariaMotivosCodigosOcorrencia97 = new List<OcorrenciaBancariaMotivo>();
            // 9204 is used only under 97.
            ocorrenciaBancariaMotivosCodigosOcorrencia97.Add(new OcorrenciaBancariaMotivo
                                                           {
                                                               Codigo = "9204",
                                                               Descricao = "Tarifa de Sustacao de protesto                                 ",
                                                               StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                                                           }
                                                              );
            ocorrenciaBancaria.Motivos = ocorrenciaBancariaMotivosCodigosOcorrencia97;
            retorno.Add(ocorrenciaBancaria);
            
            ocorrenciaBancaria = new OcorrenciaBancaria()
                                 {
                                     Codigo = "98",
                                     Descricao = "Tarifa de protesto ",
                                     StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                                 };
            List<OcorrenciaBancariaMotivo> ocorrenciaBancariaMotivosCodigosOcorrencia98 = new List<OcorrenciaBancariaMotivo>();
            // 9205 is used only under 98.
            ocorrenciaBancariaMotivosCodigosOcorrencia98.Add(new OcorrenciaBancariaMotivo
                                                           {
                                                               Codigo = "9205",
                                                               Descricao = "tarifa de protesto                                             ",
                                                               StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                                                           }
                                                              );
            ocorrenciaBancaria.Motivos = ocorrenciaBancariaMotivosCodigosOcorrencia98;
            retorno.Add(ocorrenciaBancaria);
            ocorrenciaBancaria = new OcorrenciaBancaria()
                                 {
                                     Codigo = "99",
                                     Descricao = "Custas de protesto ",
                                     StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                                 };
            // Reason 9206 here is also used for occurrence 09's "Em Cartório" entry, but with a
            // different text and status. It has to be resolved together with its occurrence.
            List<OcorrenciaBancariaMotivo> ocorrenciaBancariaMotivosCodigosOcorrencia99 = new List<OcorrenciaBancariaMotivo>();
            ocorrenciaBancariaMotivosCodigosOcorrencia99.Add(new OcorrenciaBancariaMotivo
                                                           {
                                                               Codigo = "9206",
                                                               Descricao = "custas de protesto                                             ",
                                                               StatusTitulo = StatusDeBoletoEnum.Confirmado.To<int>()
                                                           }
                                                              );
            ocorrenciaBancaria.Motivos = ocorrenciaBancariaMotivosCodigosOcorrencia99;
            // 99 is the last occurrence added, so the list ends at the highest code.
            retorno.Add(ocorrenciaBancaria);

            // The list holds one entry per occurrence code. No code is added twice.
            return retorno;
        }

        /// <summary>
        /// Document types keyed by the two-digit code sent in the file. Names are padded to 32
        /// characters.
        /// </summary>
        public override Dictionary<string, string> ObterEspeciesDeDocumentos()
        {
            // A duplicate key in this initializer would throw ArgumentException when the method is
            // called, not at compile time.
            return new Dictionary<string, string>
                       {
                           {"01", "Duplicata Mercantil (DM)        "},
                           {"02", "Duplicata de Serviço (DS)       "},
                           {"03", "Nota Promissória                "},
                           {"04", "Nota de Seguro                  "},
                           {"05", "Recibo                          "},
                           {"06", "Letra de Câmbio                 "},
                           {"07", "Ficha de Compensação            " },
                           {"08", "Carnê                           "},
                           {"09", "Contrato                        "},
                           {"10", "Cheque                          "},
                           {"11", "Cobrança Seriada                "},
                           {"12", "Mensalidade Escolar             "},
                           {"13", "Nota de Débito                  "},
                           {"15", "Documento de Dívida             "}, 
                           {"16", "Encargos Condominiais           "},
                           {"17", "Conta de Prestação de Serviços  "},
                           {"31", "Fatura de Cartão de Crédito (FT)"},
                           {"99", "Outros                          "}
                       };
        }

        /// <summary>
        /// Short code per document type. Each key maps to itself, and the key set matches the one
        /// in ObterEspeciesDeDocumentos, so a code valid in one table is valid in the other.
        /// </summary>
        public override Dictionary<string, string> ObterSiglaEspeciesDeDocumentos()
        {
            // Because every value equals its key, this table can tell whether a code is known but
            // adds no text. The default comparer is ordinal and case-sensitive, so "1" does not
            // find "01". The indexer throws KeyNotFoundException for a missing key such as "14",
            // while TryGetValue returns false.
            return new Dictionary<string, string>
                       {
                           {"01", "01"},
                           {"02", "02"},
                           {"03", "03"},
                           {"04", "04"},
                           {"05", "05"},
                           {"06", "06"},
                           {"07", "07"}, 
                           {"08", "08"},
                           {"09", "09"},
                           {"10", "10"},
                           {"11", "11"},
                           {"12", "12"},
                           {"13", "13"},
                           {"15", "15"},
                           {"16", "16"}, 
                           {"17", "17"},
                           {"31", "31"},
                           {"99", "99"}
                       };
        }

        /// <summary>
        /// Instruction codes for outgoing remittance files, keyed by the two-digit code.
        /// Descriptions are padded to 47 characters.
        /// </summary>
        public override Dictionary<string, string> ObterAcoesDaRemessa()
        {
            // Some of these codes match return occurrence codes with related meaning, such as 07
            // here and occurrence 95 ("Troca Uso Empresa"). The two tables are still separate code
            // spaces and are not interchangeable.
            return new Dictionary<string, string>
                       {
                           {"01", "Remessa                                        "},
                           {"02", "Pedido de Baixa                                "},
                           {"04", "Concessão de Abatimento                        "},
                           {"05", "Cancelamento de Abatimento                     "},                           
                           {"06", "Prorrogação                                    "},
                           {"07", "Troca Uso Empresa                              "},                           
                           {"09", "Protestar                                      "},                           
                           {"10", "Não protestar                                  "}, 
                           {"18", "Sustar Protesto e Baixar o Título              "},
                           {"19", "Sustar o Protesto e Manter em Carteira         "},
                           {"31", "Alteração de Outros Dados                      "},
                           {"34", "Baixa  por Ter Sido Pago Diretamente ao Cedente"},
                           { "90", "Troca de emitente                              "}
                       };
        }
    }
}
