/*
 * Reads each command-line argument as Character:Variant and exits with code 2 on the first
 * malformed one. It then loads the plug-in component, runs the model table method and prints the
 * table entry found for each player. Next it puts the players into the static ALDOKEMAOMB.players
 * list, builds a ball's extra visuals, and builds a model for each player whose character has a
 * model class, printing every visual of each entity. The plug-in is loaded first because the tests
 * expect it to add prefixes to the table, ball and model methods that are called afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameplayEntities;
using noiseCloneFixes;
using UnityEngine;

List<ALDOKEMAOMB> players = new List<ALDOKEMAOMB>();
foreach (string arg in args)
{
    string[] parts = arg.Split(':');
    // Enum.IsDefined with a string matches only exact, case-sensitive member names, so
    // "candy:Default" or "0:Default" fails here, whereas Enum.Parse alone would accept the number;
    // an argument with no colon or with two colons fails the length check.
    if (parts.Length != 2 || !Enum.IsDefined(typeof(Character), parts[0]) || !Enum.IsDefined(typeof(CharacterVariant), parts[1]))
    {
        Console.Error.WriteLine($"bad player '{arg}'. usage: dotnet run --project example -- Character:Variant ... (Character: {string.Join(", ", Enum.GetNames<Character>())}; Variant: {string.Join(", ", Enum.GetNames<CharacterVariant>())})");
        // Top-level statements return this value as the exit code; with no arguments at all, the
        // run goes on with an empty player list.
        return 2;
    }
    players.Add(new ALDOKEMAOMB(Enum.Parse<Character>(parts[0]), Enum.Parse<CharacterVariant>(parts[1])));
}

// AddComponent calls the component's Awake at once, so the plug-in is loaded by the end of this
// line.
new GameObject("BepInEx_Manager").AddComponent<Plugin>();

new JPLELOFJOOH().MHOHIACFLOH();
Console.WriteLine($"model table: {JPLELOFJOOH.LKIFMPEFNGB.Length} entries");
foreach (ALDOKEMAOMB player in players)
{
    // Find gives null when the table has no entry for the pair, for example Candy:Alt02 in the
    // starting table, which holds only Default and Special01 to Special04 for each character.
    JPLELOFJOOH.NCBHPNHFLAJ entry = JPLELOFJOOH.Find(player.JPMBNEEFOJH(), player.AIINAIDBHJI);
    Console.WriteLine(entry == null
        ? $"  {player.JPMBNEEFOJH()} {player.AIINAIDBHJI}: no entry"
        : $"  {entry.LALEEFJMMLH} {entry.AIINAIDBHJI}: model {entry.BADNNNCEKEF}, materials {string.Join(", ", entry.MJJFEAGJICG)}, mode {(int)entry.MIGKFLKFCIJ}, DLC {entry.dlc}");
}

// The ball visuals and the models are built only after the static players list is filled, which is
// the same order the tests use.
ALDOKEMAOMB.players.AddRange(players);
BallEntity ball = new GameObject("ball").AddComponent<BallEntity>();
ball.AddExtraBallVisuals(1f);
Print("ball", ball);

foreach (ALDOKEMAOMB player in players)
{
    // Skate and Cop have no model class, so NewModel returns null for them and they are skipped.
    PlayerModel model = NewModel(player.JPMBNEEFOJH());
    if (model == null)
        continue;
    // Character and variant must be set before SetEntityVisuals, which looks up the model table
    // with them.
    model.player = player;
    model.character = player.JPMBNEEFOJH();
    model.variant = player.AIINAIDBHJI;
    model.SetEntityVisuals();
    Print($"{model.character} {model.variant} model", model);
}
return 0;

// Creates an object named after the character in lower case and attaches that character's model
// class; only Candy, Bag, Graf and Boss have one, and any other character gives null.
static PlayerModel NewModel(Character character)
{
    GameObject gameObject = new GameObject(character.ToString().ToLower());
    switch (character)
    {
        case Character.Candy: return gameObject.AddComponent<CandyPlayerModel>();
        case Character.Bag: return gameObject.AddComponent<BagPlayerModel>();
        case Character.Graf: return gameObject.AddComponent<GrafPlayerModel>();
        case Character.Boss: return gameObject.AddComponent<BossPlayerModel>();
        default: return null;
    }
}

static void Print(string title, VisualEntity entity)
{
    Console.WriteLine(title + ":");
    foreach (KeyValuePair<string, Visual> pair in entity.visuals)
    {
        Visual visual = pair.Value;
        // A visual without model data is shown by its sprite name instead, and then has no
        // materials to list.
        string asset = visual.model == null ? "sprite " + visual.sprite : "model " + visual.model.model;
        string materials = visual.model == null ? "none" : string.Join(", ", visual.model.KGFMPDNFIEC());
        // A visual whose object has no parent prints as detached; the tests expect this for some
        // visuals, such as Bag's shadow.
        string parent = visual.gameObject.transform.parent?.name ?? "detached";
        Console.WriteLine($"  {pair.Key}: {asset}, materials {materials}, scale {visual.scale}, flip {visual.flipMode}, anim {visual.anim ?? "none"}, parent {parent}, {Fields(visual)}");
    }
    Console.WriteLine("  fields: " + Fields(entity));
}

// Lists only public fields whose declared type is exactly one of these four, so a model's hatTf or
// pxHeight appears but skinRenderers, a List<Renderer>, does not.
static string Fields(object holder)
{
    Type[] shown = { typeof(int), typeof(Transform), typeof(Transform[]), typeof(Renderer) };
    return string.Join(", ", holder.GetType().GetFields().Where(field => shown.Contains(field.FieldType)).Select(field => $"{field.Name} {Describe(field.GetValue(holder))}"));
}

static string Describe(object value)
{
    // An array prints each element inside brackets, an engine object prints its name, and a null
    // value or element prints as null.
    return value switch
    {
        null => "null",
        Transform[] transforms => "[" + string.Join(", ", transforms.Select(Describe)) + "]",
        UnityEngine.Object named => named.name,
        _ => value.ToString(),
    };
}
