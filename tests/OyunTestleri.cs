using System.Linq;
using UnityEngine;
using Xunit;

public class OyunTestleri : OyunTesti
{
	[Fact]
	public void DokunulanBocekOlurVePuanBirOlur()
	{
		var bocek = Bekleyen("Dusman", SadeBocek);
		Dokun(bocek);
		var kontrol = bocek.GetComponent<DusmanKontrol>();
		Assert.True(kontrol.oldu);
		Assert.Equal(1, Yonetici.puan);
		Assert.Equal("1", Yonetici.oldurulenBocekGosterge.text);
		Assert.Equal("bocek_olu", bocek.GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal(0f, bocek.GetComponent<Rigidbody2D>().velocity.y);
		Assert.Equal(-1f, bocek.transform.position.z);
	}
}
