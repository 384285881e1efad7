/*
 * Holds a successful Bradesco boleto response as a flat set of properties with no logic. Every
 * member except qmoedaComisPerm is a string, so dates, amounts, counts and codes all arrive as
 * text, and any comparison or arithmetic needs parsing by the caller. Names are used exactly as
 * written, including their trailing digits. If the class is bound to a payload by property name,
 * renaming a property stops it from matching its key.
 */
namespace valvoDex.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoBradesco.ApiV20BP.Retornos;

    public class RetornoSucessoBradescoApiV20BC
    {
        public string cidtfdProdCobr { get; set; }
        public string cnegocCobr { get; set; }
        public string cpssoaJuridContr { get; set; }
        public string ctpoContrNegoc { get; set; }
        public string nseqContrNegoc { get; set; }
        public string cprodtServcOper { get; set; }
        public string ctitloCobrCdent { get; set; }
        /// <summary>
        /// tp08Reg1 and tp08Reg2 further down are two separate string members. The properties
        /// between them form one run, and those after tp08Reg2 form another.
        /// </summary>
        public string tp08Reg1 { get; set; }
        public string agencCred10 { get; set; }
        public string ctaCred10 { get; set; }
        public string digCred10 { get; set; }
        public string cip10 { get; set; }
        public string codStatus10 { get; set; }
        public string status10 { get; set; }
        public string cedente10 { get; set; }
        public string endCedente10 { get; set; }
        public string nroEndCed10 { get; set; }
        public string comEndCed10 { get; set; }
        public string baiCedente10 { get; set; }
        public string cepEndCed10 { get; set; }
        /// <summary>
        /// cepEndCed10 and cepcCedente10 are separate properties. The same pairing repeats as
        /// cepSacado10/cepcSacado10 and cepSacador10/cepcSacador10, so each member of a pair must
        /// be read on its own.
        /// </summary>
        public string cepcCedente10 { get; set; }
        public string cidCedente10 { get; set; }
        public string ufCedente10 { get; set; }
        public string razCredt10 { get; set; }
        public string nomeSacado10 { get; set; }
        public string cnpjSacado10 { get; set; }
        public string endSacado10 { get; set; }
        public string baiSacado10 { get; set; }
        public string cidSacado10 { get; set; }
        public string ufSacado10 { get; set; }
        public string cepSacado10 { get; set; }
        public string cepcSacado10 { get; set; }
        public string cebp10 { get; set; }
        public string debitoAuto10 { get; set; }
        public string aceite10 { get; set; }
        public string enderecoEma10 { get; set; }
        public string nomeSacador10 { get; set; }
        public string cnpjSacador10 { get; set; }
        public string endSacador10 { get; set; }
        public string cidSacador10 { get; set; }
        public string ufSacador10 { get; set; }
        public string cepSacador10 { get; set; }
        public string cepcSacador10 { get; set; }
        public string tp08Reg2 { get; set; }
        public string cense10 { get; set; }
        public string agenOper10 { get; set; }
        public string bcoDepos10 { get; set; }
        public string agenDepos10 { get; set; }
        public string snumero10 { get; set; }
        public string dataReg10 { get; set; }
        public string especDocto10 { get; set; }
        public string descrEspec10 { get; set; }
        /// <summary>
        /// Values such as valorIof10, valMoeda10 and valAbat10 are strings, and this class fixes no
        /// number format for them. Parse them with the format the producer uses rather than
        /// assuming the current culture.
        /// </summary>
        public string valorIof10 { get; set; }
        public string dataEmis10 { get; set; }
        public string especMoeda10 { get; set; }
        public string qtdeMoeda10 { get; set; }
        public string qtdeCas10 { get; set; }
        public string dataVencto10 { get; set; }
        public string descrMoeda10 { get; set; }
        public string valMoeda10 { get; set; }
        public string valAbat10 { get; set; }
        public string dataInstr10 { get; set; }
        public string diasProt10 { get; set; }
        public string dataCartor10 { get; set; }
        public string numCartor10 { get; set; }
        public string numProtoc10 { get; set; }
        public string dataPedSus10 { get; set; }
        public string dataSust10 { get; set; }
        public string dataMulta10 { get; set; }
        public string valMulta10 { get; set; }
        public string qtdeCasMul10 { get; set; }
        public string codValMul10 { get; set; }
        public string descrMulta10 { get; set; }
        public string dataPerm10 { get; set; }
        public string valPerm10 { get; set; }
        /// <summary>
        /// The three qtdeCasDe/descrDesc pairs, and ctpoDesc110 to ctpoDesc310 below, differ only
        /// by the digit before the trailing 10. A slip in that digit silently reads or writes the
        /// wrong group.
        /// </summary>
        public string qtdeCasDe110 { get; set; }
        public string descrDesc110 { get; set; }
        public string qtdeCasDe210 { get; set; }
        public string descrDesc210 { get; set; }
        public string qtdeCasDe310 { get; set; }
        public string descrDesc310 { get; set; }
        public string diasMulta10 { get; set; }
        public string diasJuros10 { get; set; }
        public string codBarras10 { get; set; }
        public string linhaDig10 { get; set; }
        public string despCart10 { get; set; }
        public string bcoCentr10 { get; set; }
        public string ageCentr10 { get; set; }
        public string acessEsc10 { get; set; }
        public string tipEndo10 { get; set; }
        public string oriProt10 { get; set; }
        public string corige3510 { get; set; }
        public string ctpoVencto10 { get; set; }
        public string codInscrProt10 { get; set; }
        public string codDecurPrz10 { get; set; }
        public string qtdDDecurPrz10 { get; set; }
        public string ctpoAbat10 { get; set; }
        /// <summary>
        /// codComisPerm10 and codComisPerm101 further down are distinct properties whose names
        /// differ only by a final 1. Set or read the one that is intended.
        /// </summary>
        public string codComisPerm10 { get; set; }
        public string ctpoDesc110 { get; set; }
        public string ctpoDesc210 { get; set; }
        public string ctpoDesc310 { get; set; }
        public string ctrlPartic10 { get; set; }
        public string diasComisPerm10 { get; set; }
        public string codComisPerm101 { get; set; }
        /// <summary>
        /// This is the only non-string member. It starts at 0m rather than null, so an unset value
        /// cannot be told apart from zero, and it can hold only numeric data.
        /// </summary>
        public decimal qmoedaComisPerm { get; set; }
        public string cnpjCpfCedente10 { get; set; }
        public string valorMoedaBol10 { get; set; }
        public string dataVenctoBol10 { get; set; }
        public string indTitParceld10 { get; set; }
        public string indParcelaPrin10 { get; set; }
        public string indBoletoDda10 { get; set; }
        public string dataLimitePgt10 { get; set; }
        public string dataImpressao10 { get; set; }
        public string horaImpressao10 { get; set; }
        public string identTitDda10 { get; set; }
        public string exibeLinDig10 { get; set; }
        public string permPgtoParcial { get; set; }
        public string qtdePgtoParcial { get; set; }
        public string filler5 { get; set; }
        public string cindcdCobrMisto { get; set; }
        public string ialiasAdsaoCta { get; set; }
        public string iconcPgtoSpi { get; set; }
        public string caliasAdsaoCta { get; set; }
        public string ilinkGeracQrcd { get; set; }
        public string wqrcdPdraoMercd { get; set; }
        /// <summary>
        /// Kept as a string here, while the Sicredi result holds a property of the same name as
        /// int. Values therefore need conversion to pass between the two.
        /// </summary>
        public string validadeAposVencimento { get; set; }
        public string qFiller6 { get; set; }
        public string sfiller6 { get; set; }
        public string sfase { get; set; }
    }
