namespace Tool.Models
{
    /// <summary> The modes of a run. </summary>
    enum Dte
    {
        Rie,
        Zzw,
        Pix,
        Pdx,
        Dai,
        Bt,
        Yf,
        Ikm,
        Cvt
    }

    /// <summary> File types: Fof and the other files. </summary>
    enum Tem
    {
        Fof,
        Oth
    }

    enum Fze
    {
        Bd,
        Nm
    }
}
