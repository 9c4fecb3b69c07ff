/*
 * Writes pick and make counters straight into PlayerPrefs, recomputes them with
 * Jezici.initUslovOtkljucavanja, and reads the unlock table, the remaining counts and the orec
 * flags.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules the jobs rest on: the unlocking thresholds and the carry-over of a purchase.</summary>
public class PravilaTestovi : Igra
{
    /// <summary>
    /// Marks all seven cakes as picked once and takes the made counts from broj in order, with 0
    /// for the rest.
    /// </summary>
    static void Napravljeno(params int[] broj)
    {
        for (int i = 0; i < 7; i++)
        {
            PlayerPrefs.SetInt("irec" + i, 1);
            PlayerPrefs.SetInt("nrec" + i, i < broj.Length ? broj[i] : 0);
        }
        Jezici.initUslovOtkljucavanja();
    }

    /// <summary>
    /// Each row has counts that just unlock the cake and counts one short; for example, 17 and 8
    /// unlock index 2, while 17 and 7 leave it locked.
    /// </summary>
    [Theory]
    [InlineData(1, new[] { 7 }, new[] { 6 })]
    [InlineData(2, new[] { 17, 8 }, new[] { 17, 7 })]
    [InlineData(3, new[] { 37, 20, 20 }, new[] { 37, 20, 19 })]
    [InlineData(4, new[] { 57, 35, 35, 25 }, new[] { 56, 35, 35, 25 })]
    [InlineData(5, new[] { 57, 35, 35, 25, 25 }, new[] { 57, 35, 35, 25, 24 })]
    public void Otkljucavanje_PragoviZaSvakuTortu(int torta, int[] dosta, int[] malo)
    {
        Napravljeno(malo);
        Assert.False(Jezici.OtkljucaneTorte[torta]);
        Assert.True(Jezici.OtkljucaneTorte[torta - 1]);
        Assert.Contains(1, Jezici.PreostaloZaTortu);
        Napravljeno(dosta);
        Assert.True(Jezici.OtkljucaneTorte[torta]);
        Assert.Equal(1, PlayerPrefs.GetInt("orec" + torta));
        Assert.All(Jezici.PreostaloZaTortu, p => Assert.True(p >= 0));
    }

    [Fact]
    public void Otkljucavanje_KupovinaDopunjujeSamoDoSledeceTorte()
    {
        // With 20 and 3, 5 more of cake index 1 are missing for index 2; the purchase fills nrec1
        // from 3 to 8, unlocks index 2 only and leaves nrec0 at 20.
        Napravljeno(20, 3);
        Assert.Equal(2, Jezici.max_torta);
        Assert.Equal(5, Jezici.PreostaloZaTortu[1]);
        Jezici.UslovOtkljucavanja(0, 0, 0, true);
        Assert.True(Jezici.OtkljucaneTorte[2]);
        Assert.False(Jezici.OtkljucaneTorte[3]);
        Assert.Equal(20, PlayerPrefs.GetInt("nrec0"));
        Assert.Equal(8, PlayerPrefs.GetInt("nrec1"));
        Jezici.initUslovOtkljucavanja();
        Assert.True(Jezici.OtkljucaneTorte[2]);
        Assert.Equal(1, PlayerPrefs.GetInt("irec0"));
    }
}
