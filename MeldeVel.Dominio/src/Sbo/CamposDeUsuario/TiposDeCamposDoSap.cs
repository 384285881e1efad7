/*
 * Maps user-field types and subtypes to numbers, with extra alias names that share those numbers.
 */
namespace MeldeVel.Dominio.Sbo.CamposDeUsuario
{
    public enum TiposDeCamposDoSap
    {
        /// <summary>
        /// The base members are implicit, so `db_Alpha` through `db_Float` take 0 to 4. Every alias
        /// therefore compares equal to its base, and `ToString` on a shared value may return any of
        /// its names.
        /// </summary>
        db_Alpha,
        db_Memo, 
        db_Numeric,
        db_Date, 
        db_Float,
        // other names the callers use (a yes/no field is an alphanumeric one with two valid values)
        Alpha = db_Alpha, Alfanumerico = db_Alpha, tALPHANUMERIC = db_Alpha, tYES_NO = db_Alpha,
        Memo = db_Memo, Numerico = db_Numeric, TYPE_INTEGER = db_Numeric, Data = db_Date, TYPE_DATETIME = db_Date,
        Float = db_Float, NumeroEmPonto = db_Float, TYPE_FLOAT = db_Float
    }

    /// <summary>
    /// Only `st_None` is implicit, so it and its aliases `None` and `Nenhum` are 0. For example,
    /// `SUBTYPE_MONEY` equals `st_Sum`, which is 83.
    /// </summary>
    public enum SubTiposDeCamposDoSap
    {
        st_None,
        st_Phone = 35,
        st_Percentage = 37,
        st_Address = 63,
        st_Link = 66,
        st_Image = 73,
        st_Measurement = 77,
        st_Price = 80,
        st_Quantity = 81,
        st_Rate = 82,
        st_Sum = 83,
        st_Time = 84,
        // other names the callers use
        None = st_None, Nenhum = st_None, Phone = st_Phone, Percentage = st_Percentage, Percentual = st_Percentage,
        Address = st_Address, Link = st_Link, Image = st_Image, Measurement = st_Measurement, Price = st_Price,
        Quantity = st_Quantity, Rate = st_Rate, Sum = st_Sum, SUBTYPE_MONEY = st_Sum, Time = st_Time
    }
}
