// The game's start: the scene as Unity would load it, a mode chosen through Menu, and a short match
// played through Hareket to its winner.
using System;
using UnityEngine;

var sahne = Sahne.Ac();
var top = sahne.top;

sahne.menu.TekKisiTekButon();
Console.WriteLine("Mode: one player, one button (navy); the computer plays yellow");

sahne.Kare();
top.TekKisiButon();
Console.WriteLine($"Kick-off jump: adam3 velocity x {top.adam3.GetComponent<Rigidbody2D>().velocity.x}");

Sahne.Temas(top.gameObject, top.ayak3, true);
sahne.Kare();
Sahne.Temas(top.gameObject, top.ayak3, false);
var hiz = top.GetComponent<Rigidbody2D>().velocity;
Console.WriteLine($"adam3 strikes the ball: velocity ({hiz.x}, {hiz.y}), navy struck last: {top.sagVurdu}");

foreach (var kale in new[] { "kaleSol", "kaleSag", "kaleSol", "kaleSol", "kaleSag", "kaleSol", "kaleSol" })
{
    sahne.Gir(kale);
    Console.WriteLine($"Goal in {kale}: yellow {top.skorSol.text} - {top.skorSag.text} navy");
    sahne.Bekle(2.5f);
}

foreach (var panel in new[] { top.LaciWin, top.SarıWin, top.Restart })
{
    Console.WriteLine($"{panel.name} shown: {panel.activeSelf}");
}
