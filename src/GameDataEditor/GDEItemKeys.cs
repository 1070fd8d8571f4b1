/*
 * Holds string keys, grouped by category, as public static fields of one class, so other code can
 * name a key by field instead of retyping the literal. Each group sits under a one-line comment
 * naming it. Field names are the group name, an underscore and the value, so Brand_brand_devils
 * holds "brand_devils". Most groups open with a key ending in "none"; HCSpawn and DefaultUserName
 * do not. No method here reads, checks or links the keys, so any tie between groups rests only on
 * the text of the strings, which must match exactly, case and underscores included.
 */
namespace GameDataEditor
{
    /// <summary>
    /// Has only static string fields and no methods or constructor of its own, so an instance made
    /// with new carries no data and every value is reached through the class name. The fields are
    /// neither const nor readonly: any code may assign a new string to one, and every later reader
    /// in the same application domain sees that string, since a static field has a single slot.
    /// Because they are not constants they cannot be case labels in a switch; compare them with ==
    /// or string.Equals, which test the text ordinally and with case.
    /// </summary>
    public class GDEItemKeys
    {
        // ObjectPool
        public static string ObjectPool_op_none = "op_none";
        /// <summary>
        /// The ObjectPool group runs from op_none to op_Grass_TireStack_01: 412 keys, all starting
        /// with "op_", the largest group in the class. This run of eight has "PC" after the prefix.
        /// The DailyMission group builds eight citizen targets on the same words in lower case, so
        /// op_PC_BadDude_01 and dm_target_citizen_baddude_01 differ by case as well as prefix: an
        /// ordinal test of "BadDude_01" against "baddude_01" fails, while
        /// StringComparison.OrdinalIgnoreCase succeeds.
        /// </summary>
        public static string ObjectPool_op_PC_BadDude_01 = "op_PC_BadDude_01";
        public static string ObjectPool_op_PC_BlackMan_01 = "op_PC_BlackMan_01";
        public static string ObjectPool_op_PC_Cowboy_01 = "op_PC_Cowboy_01";
        public static string ObjectPool_op_PC_Girl_01 = "op_PC_Girl_01";
        public static string ObjectPool_op_PC_Gunman_01 = "op_PC_Gunman_01";
        public static string ObjectPool_op_PC_Gunman_02 = "op_PC_Gunman_02";
        /// <summary>
        /// op_PC_SF_Lama_01 and op_Lama_01 on the next line are separate strings, and nothing here
        /// relates one to the other. dm_target_citizen_lama_01 has neither the "PC" nor the "SF"
        /// part, so its tail "lama_01" equals the tail of op_Lama_01 only when case is ignored.
        /// </summary>
        public static string ObjectPool_op_PC_SF_Lama_01 = "op_PC_SF_Lama_01";
        public static string ObjectPool_op_PC_Wizard_01 = "op_PC_Wizard_01";
        public static string ObjectPool_op_Lama_01 = "op_Lama_01";
        /// <summary>
        /// Nine keys, from here to op_Police_Helicopter_02, start with "op_Police_". HostileCitizen
        /// and DailyMission each list nine police entries built on the same words, joined
        /// differently. This key writes "Patrol_Car", hsl_Police_PatrolCar_01 writes "PatrolCar"
        /// and dm_target_police_patrolcar_01 writes "patrolcar". The attack towers keep
        /// "Attack_Tower" in hsl_ keys but become "attacktower" in dm_ keys. Swapping one prefix
        /// for another therefore does not turn one of these keys into the other group's key.
        /// </summary>
        public static string ObjectPool_op_Police_Patrol_Car_01 = "op_Police_Patrol_Car_01";
        public static string ObjectPool_op_Police_Hummer_01 = "op_Police_Hummer_01";
        public static string ObjectPool_op_Police_Debuff_01 = "op_Police_Debuff_01";
        public static string ObjectPool_op_Police_Bulldozer_01 = "op_Police_Bulldozer_01";
        public static string ObjectPool_op_Police_Attack_Tower_01 = "op_Police_Attack_Tower_01";
        public static string ObjectPool_op_Police_Attack_Tower_02 = "op_Police_Attack_Tower_02";
        public static string ObjectPool_op_Police_Parachute_01 = "op_Police_Parachute_01";
        public static string ObjectPool_op_Police_Helicopter_01 = "op_Police_Helicopter_01";
        public static string ObjectPool_op_Police_Helicopter_02 = "op_Police_Helicopter_02";
        /// <summary>
        /// Four "op_Active_" keys follow. op_Active_Missile_Fire_01 and op_Missile_Active_01,
        /// further down, use the words Missile and Active in opposite orders and are different
        /// strings. The Projectile key prj_Missile_ActiveItem equals neither of them after its
        /// prefix.
        /// </summary>
        public static string ObjectPool_op_Active_Heal_01 = "op_Active_Heal_01";
        public static string ObjectPool_op_Active_Invincible_01 = "op_Active_Invincible_01";
        public static string ObjectPool_op_Active_ShowOff_01 = "op_Active_ShowOff_01";
        public static string ObjectPool_op_Active_Missile_Fire_01 = "op_Active_Missile_Fire_01";
        public static string ObjectPool_op_Hit_Closed_01 = "op_Hit_Closed_01";
        public static string ObjectPool_op_Hit_Hamburger_Attack_01 = "op_Hit_Hamburger_Attack_01";
        public static string ObjectPool_op_Hit_Burnning_01 = "op_Hit_Burnning_01";
        /// <summary>
        /// op_Bullet_Hit_01 and op_Bullet_Hit_Retro_01 share the stem "op_Bullet_Hit_"; the second
        /// puts "Retro" after "Hit", while the bullet keys further down put it first, as in
        /// op_Retro_Bullet_01. A key for one form cannot be built by moving words from the other.
        /// </summary>
        public static string ObjectPool_op_Bullet_Hit_01 = "op_Bullet_Hit_01";
        public static string ObjectPool_op_Bullet_Hit_Retro_01 = "op_Bullet_Hit_Retro_01";
        /// <summary>
        /// op_Citizen_Destroy_01 is one of five ObjectPool keys ending in "_Destroy_01"; the others
        /// are op_Tree_Destroy_01, op_FarmTree_Destroy_01, op_Cactus_Destroy_01 and
        /// op_Bone_Destroy_01. EndsWith("_Destroy_01") picks out exactly these five within this
        /// group.
        /// </summary>
        public static string ObjectPool_op_Citizen_Destroy_01 = "op_Citizen_Destroy_01";
        public static string ObjectPool_op_DeathAttack_Hit_01 = "op_DeathAttack_Hit_01";
        /// <summary>
        /// The digits after "op_Explosion_" are only text, and nothing here turns them into
        /// numbers. An ordinal sort puts op_Explosion_11_01 and op_Explosion_14_01 ahead of
        /// op_Explosion_5_01 and op_Explosion_8_01, because '1' sorts before '5'. Sorting these
        /// keys as strings does not follow the size of the digits.
        /// </summary>
        public static string ObjectPool_op_Explosion_5_01 = "op_Explosion_5_01";
        public static string ObjectPool_op_Explosion_8_01 = "op_Explosion_8_01";
        public static string ObjectPool_op_Explosion_11_01 = "op_Explosion_11_01";
        public static string ObjectPool_op_Explosion_14_01 = "op_Explosion_14_01";
        public static string ObjectPool_op_Explosion_Beer_8_01 = "op_Explosion_Beer_8_01";
        public static string ObjectPool_op_Explosion_Ice_01 = "op_Explosion_Ice_01";
        /// <summary>
        /// op_Explosion_IncendiaryBomb_01 and op_IncendiaryBomb_01 further down are two keys. In
        /// the same way, op_Explosion_SF_TimeBomb_01 two lines below, op_SF_TimeBomb_01 and the
        /// Custom key custom_SF_TimeBomb_01 are three different strings that share the tail
        /// "SF_TimeBomb_01".
        /// </summary>
        public static string ObjectPool_op_Explosion_IncendiaryBomb_01 = "op_Explosion_IncendiaryBomb_01";
        public static string ObjectPool_op_Explosion_Mine_01 = "op_Explosion_Mine_01";
        public static string ObjectPool_op_Explosion_SF_TimeBomb_01 = "op_Explosion_SF_TimeBomb_01";
        /// <summary>
        /// op_Heal_Common_01 and op_Active_Heal_01 both contain "Heal" but have no common prefix
        /// beyond "op_". A test such as Contains("Heal") matches both, while StartsWith("op_Heal")
        /// matches only this one.
        /// </summary>
        public static string ObjectPool_op_Heal_Common_01 = "op_Heal_Common_01";
        public static string ObjectPool_op_Parachute_Explosion_01 = "op_Parachute_Explosion_01";
        /// <summary>
        /// These two keys differ only by "_Player". op_Attack_Impact_Point_01 is not a prefix of
        /// op_Attack_Impact_Point_Player_01, because "_01" follows "Point" in one and "Player" in
        /// the other. Only the shorter stem "op_Attack_Impact_Point_" starts both.
        /// </summary>
        public static string ObjectPool_op_Attack_Impact_Point_Player_01 = "op_Attack_Impact_Point_Player_01";
        public static string ObjectPool_op_Attack_Impact_Point_01 = "op_Attack_Impact_Point_01";
        public static string ObjectPool_op_Tree_Destroy_01 = "op_Tree_Destroy_01";
        public static string ObjectPool_op_TuningShop_Equip_01 = "op_TuningShop_Equip_01";
        public static string ObjectPool_op_FarmTree_Destroy_01 = "op_FarmTree_Destroy_01";
        /// <summary>
        /// op_Emotion_Exclamation_01 and _02 differ only in the last digit. With two-digit suffixes
        /// an ordinal sort keeps them in written order.
        /// </summary>
        public static string ObjectPool_op_Emotion_Exclamation_01 = "op_Emotion_Exclamation_01";
        public static string ObjectPool_op_Emotion_Exclamation_02 = "op_Emotion_Exclamation_02";
        public static string ObjectPool_op_Cactus_Destroy_01 = "op_Cactus_Destroy_01";
        public static string ObjectPool_op_Bone_Destroy_01 = "op_Bone_Destroy_01";
        /// <summary>
        /// op_SF_TimeBomb_01 is the plain form of the SF_TimeBomb_01 tail also found in
        /// op_Explosion_SF_TimeBomb_01 and custom_SF_TimeBomb_01.
        /// </summary>
        public static string ObjectPool_op_SF_TimeBomb_01 = "op_SF_TimeBomb_01";
        /// <summary>
        /// op_Vehicle_Dust_01 and op_Vehicle_Grass_01 share the stem "op_Vehicle_" with
        /// op_Vehicle_Selection_Entry and op_Vehicle_Spawn_Spot further down, so a
        /// StartsWith("op_Vehicle_") test catches all four, not just these two.
        /// </summary>
        public static string ObjectPool_op_Vehicle_Dust_01 = "op_Vehicle_Dust_01";
        public static string ObjectPool_op_Vehicle_Grass_01 = "op_Vehicle_Grass_01";
        /// <summary>
        /// Four UFO keys follow: two for Appear and two for Disappear, each numbered 01 and 02. The
        /// Vehicle group has two UFO keys, vhc_UFO_01 and vhc_UFO_Protos_01, and BasicWeapon has
        /// two Flash and two Boost keys. The strings show no link between any of these numberings.
        /// </summary>
        public static string ObjectPool_op_UFO_Appear_01 = "op_UFO_Appear_01";
        public static string ObjectPool_op_UFO_Appear_02 = "op_UFO_Appear_02";
        public static string ObjectPool_op_UFO_Disappear_01 = "op_UFO_Disappear_01";
        public static string ObjectPool_op_UFO_Disappear_02 = "op_UFO_Disappear_02";
        /// <summary>
        /// op_JumpRacer_Jump_01 and op_JumpRacer_Landing_01 share the word JumpRacer with
        /// vhc_JumpRacer_01, bw_JumpRacer_01 and op_Model_JumpRacer_01. Apart from the model key,
        /// no other group repeats the Jump or Landing part.
        /// </summary>
        public static string ObjectPool_op_JumpRacer_Jump_01 = "op_JumpRacer_Jump_01";
        public static string ObjectPool_op_JumpRacer_Landing_01 = "op_JumpRacer_Landing_01";
        public static string ObjectPool_op_LifeSteal_Particle_01 = "op_LifeSteal_Particle_01";
        /// <summary>
        /// These twelve "op_FloatingItem_" keys have the same tails as the twelve MapItem keys
        /// other than mitm_none. Swapping "mitm_" for "op_FloatingItem_" turns mitm_Like_02 into
        /// op_FloatingItem_Like_02, which is defined here; mitm_none would become
        /// op_FloatingItem_none, which is not.
        /// </summary>
        public static string ObjectPool_op_FloatingItem_Ammo_01 = "op_FloatingItem_Ammo_01";
        public static string ObjectPool_op_FloatingItem_Explosion_01 = "op_FloatingItem_Explosion_01";
        public static string ObjectPool_op_FloatingItem_Health_01 = "op_FloatingItem_Health_01";
        public static string ObjectPool_op_FloatingItem_Like_01 = "op_FloatingItem_Like_01";
        public static string ObjectPool_op_FloatingItem_Like_02 = "op_FloatingItem_Like_02";
        public static string ObjectPool_op_FloatingItem_Like_03 = "op_FloatingItem_Like_03";
        public static string ObjectPool_op_FloatingItem_Star_01 = "op_FloatingItem_Star_01";
        public static string ObjectPool_op_FloatingItem_Star_02 = "op_FloatingItem_Star_02";
        public static string ObjectPool_op_FloatingItem_Star_03 = "op_FloatingItem_Star_03";
        public static string ObjectPool_op_FloatingItem_Viewer_01 = "op_FloatingItem_Viewer_01";
        public static string ObjectPool_op_FloatingItem_Viewer_02 = "op_FloatingItem_Viewer_02";
        public static string ObjectPool_op_FloatingItem_Viewer_03 = "op_FloatingItem_Viewer_03";
        /// <summary>
        /// The four floor keys have no "_01" suffix, unlike op_Trash_Slippery_01 and
        /// op_Trash_Sticky_01 further down. Code that appends "_01" to a floor key gets a string
        /// that is not defined here.
        /// </summary>
        public static string ObjectPool_op_Floor_Sticky = "op_Floor_Sticky";
        public static string ObjectPool_op_Floor_Slippery = "op_Floor_Slippery";
        public static string ObjectPool_op_Floor_Trash_Slippery = "op_Floor_Trash_Slippery";
        public static string ObjectPool_op_Floor_Trash_Sticky = "op_Floor_Trash_Sticky";
        /// <summary>
        /// From here to op_Twings_Wall_01, many names share words with Projectile or BasicWeapon
        /// keys, but only some tails match exactly. op_Bullet_01 and prj_Bullet_01 match after
        /// their prefixes. op_ShockWave_Bullet_01 and op_Flame_Floor_01 have an underscore that
        /// prj_ShockWaveBullet_01 and prj_FlameFloor_01 lack.
        /// </summary>
        public static string ObjectPool_op_8Bit_Wall_01 = "op_8Bit_Wall_01";
        public static string ObjectPool_op_16Bit_Turret_01 = "op_16Bit_Turret_01";
        public static string ObjectPool_op_AutoAttack_Bullet_01 = "op_AutoAttack_Bullet_01";
        /// <summary>
        /// op_BigHazard_Bomb_01 and prj_BigHazard_Bomb_01 have the same tail "BigHazard_Bomb_01",
        /// so swapping "op_" for "prj_" gives a defined Projectile key.
        /// </summary>
        public static string ObjectPool_op_BigHazard_Bomb_01 = "op_BigHazard_Bomb_01";
        /// <summary>
        /// The Projectile group defines prj_Bullet_01, _02 and _03, but this group has only
        /// op_Bullet_01, so swapping prefixes works only for the first.
        /// </summary>
        public static string ObjectPool_op_Bullet_01 = "op_Bullet_01";
        public static string ObjectPool_op_Cube_Wall_01 = "op_Cube_Wall_01";
        public static string ObjectPool_op_Drone_Turret_01 = "op_Drone_Turret_01";
        public static string ObjectPool_op_Flame_Floor_01 = "op_Flame_Floor_01";
        public static string ObjectPool_op_Golem_Wall_01 = "op_Golem_Wall_01";
        /// <summary>
        /// The four op_Retro_Bullet_ keys write "Retro_Bullet" with an underscore. The Projectile
        /// group writes "RetroBullet" and has six such keys, _01 to _05 plus _101, so neither the
        /// words nor the counts line up.
        /// </summary>
        public static string ObjectPool_op_Retro_Bullet_01 = "op_Retro_Bullet_01";
        public static string ObjectPool_op_Retro_Bullet_02 = "op_Retro_Bullet_02";
        public static string ObjectPool_op_Retro_Bullet_03 = "op_Retro_Bullet_03";
        public static string ObjectPool_op_Retro_Bullet_04 = "op_Retro_Bullet_04";
        /// <summary>
        /// op_Russian_Bullet_01 splits the words that prj_RussianBullet_01 joins, so the two tails
        /// differ.
        /// </summary>
        public static string ObjectPool_op_Russian_Bullet_01 = "op_Russian_Bullet_01";
        public static string ObjectPool_op_Safari_Cage_01 = "op_Safari_Cage_01";
        /// <summary>
        /// op_SF_Laser_Bullet_01 and prj_SF_Laser_Bullet_01 share the tail "SF_Laser_Bullet_01"
        /// exactly.
        /// </summary>
        public static string ObjectPool_op_SF_Laser_Bullet_01 = "op_SF_Laser_Bullet_01";
        public static string ObjectPool_op_ShockWave_Bullet_01 = "op_ShockWave_Bullet_01";
        /// <summary>
        /// op_Tibbers_01 and op_Chicken_01 have no "Bomb" part, while the Projectile keys that use
        /// these words are prj_Bomb_Tibbers and prj_Bomb_Chicken, with no number suffix.
        /// </summary>
        public static string ObjectPool_op_Tibbers_01 = "op_Tibbers_01";
        public static string ObjectPool_op_Chicken_01 = "op_Chicken_01";
        public static string ObjectPool_op_IncendiaryBomb_01 = "op_IncendiaryBomb_01";
        public static string ObjectPool_op_MagicCircle_Death_01 = "op_MagicCircle_Death_01";
        /// <summary>
        /// Six "op_Missile_" keys follow. The six "prj_Missile_" keys use different tails and no
        /// "_01". No prj_ key contains "Ghost", and no op_Missile_ key contains "Forward", although
        /// prj_Missile_Forward exists.
        /// </summary>
        public static string ObjectPool_op_Missile_Active_01 = "op_Missile_Active_01";
        public static string ObjectPool_op_Missile_Coffee_01 = "op_Missile_Coffee_01";
        public static string ObjectPool_op_Missile_Ghost_01 = "op_Missile_Ghost_01";
        public static string ObjectPool_op_Missile_Potato_01 = "op_Missile_Potato_01";
        public static string ObjectPool_op_Missile_RussianRoulette_01 = "op_Missile_RussianRoulette_01";
        public static string ObjectPool_op_Missile_TrooperS_01 = "op_Missile_TrooperS_01";
        /// <summary>
        /// op_Poison_Gas_01 and _02 are written "Poison_Gas". The Projectile keys read
        /// prj_PoisionGas_01 and _02, so a search for "Poison" finds these two and not those.
        /// </summary>
        public static string ObjectPool_op_Poison_Gas_01 = "op_Poison_Gas_01";
        public static string ObjectPool_op_Poison_Gas_02 = "op_Poison_Gas_02";
        /// <summary>
        /// Eight "op_HC_" keys run to op_HC_Meteor_01. Four tails, Bullet_01, BouncingBomb_01,
        /// Sniper_Bullet_01 and Meteor_01, recur exactly after "prj_HC_". The missile, slippery,
        /// sticky and curved-bomb tails have no prj_HC_ key.
        /// </summary>
        public static string ObjectPool_op_HC_BouncingBomb_01 = "op_HC_BouncingBomb_01";
        public static string ObjectPool_op_HC_Bullet_01 = "op_HC_Bullet_01";
        public static string ObjectPool_op_HC_Sniper_Bullet_01 = "op_HC_Sniper_Bullet_01";
        public static string ObjectPool_op_HC_Missile_01 = "op_HC_Missile_01";
        public static string ObjectPool_op_HC_Slippery_Bullet_01 = "op_HC_Slippery_Bullet_01";
        public static string ObjectPool_op_HC_Sticky_Bullet_01 = "op_HC_Sticky_Bullet_01";
        public static string ObjectPool_op_HC_CurvedBomb_01 = "op_HC_CurvedBomb_01";
        public static string ObjectPool_op_HC_Meteor_01 = "op_HC_Meteor_01";
        public static string ObjectPool_op_HeineBeer_Bomb_01 = "op_HeineBeer_Bomb_01";
        /// <summary>
        /// The three trash keys match prj_Trash_Slippery_01, prj_Trash_Sticky_01 and
        /// prj_Trash_Bomb_01 after their prefixes. They differ from op_Floor_Trash_Slippery and
        /// op_Floor_Trash_Sticky above, which have the words in another order and no suffix.
        /// </summary>
        public static string ObjectPool_op_Trash_Slippery_01 = "op_Trash_Slippery_01";
        public static string ObjectPool_op_Trash_Sticky_01 = "op_Trash_Sticky_01";
        public static string ObjectPool_op_Trash_Bomb_01 = "op_Trash_Bomb_01";
        /// <summary>
        /// op_Twings_Wall_01 ends a set of four wall keys with op_8Bit_Wall_01, op_Cube_Wall_01 and
        /// op_Golem_Wall_01. BasicWeapon writes the same pairs without "_01", such as
        /// bw_Twings_Wall.
        /// </summary>
        public static string ObjectPool_op_Twings_Wall_01 = "op_Twings_Wall_01";
        /// <summary>
        /// The two "op_Action_" keys share the word Action with the ActionFeedback group, but that
        /// group's values begin with "af_", so none of its strings contains either key.
        /// </summary>
        public static string ObjectPool_op_Action_Progress_Particle_01 = "op_Action_Progress_Particle_01";
        public static string ObjectPool_op_Action_Feedback_01 = "op_Action_Feedback_01";
        /// <summary>
        /// Eight "_Entry" keys appear between here and op_Vehicle_Selection_Entry, none with a
        /// number suffix, so appending "_01" to any of them gives a string not defined here.
        /// </summary>
        public static string ObjectPool_op_Brand_Selection_Entry = "op_Brand_Selection_Entry";
        public static string ObjectPool_op_Donation_Entry = "op_Donation_Entry";
        public static string ObjectPool_op_SEQ_Category_Selection_Entry = "op_SEQ_Category_Selection_Entry";
        /// <summary>
        /// The three "op_Floating_" keys are distinct from the "op_FloatingItem_" keys above.
        /// StartsWith("op_Floating") matches both sets, while StartsWith("op_Floating_") matches
        /// only these three.
        /// </summary>
        public static string ObjectPool_op_Floating_Health_01 = "op_Floating_Health_01";
        public static string ObjectPool_op_Floating_Skill_Increment_01 = "op_Floating_Skill_Increment_01";
        public static string ObjectPool_op_Floating_Viewer_Increment_01 = "op_Floating_Viewer_Increment_01";
        public static string ObjectPool_op_HP_Bar_01 = "op_HP_Bar_01";
        public static string ObjectPool_op_Money_Particle_01 = "op_Money_Particle_01";
        public static string ObjectPool_op_Navigation_Entry = "op_Navigation_Entry";
        /// <summary>
        /// The region keys capitalise the word after "op_Region_", while the Region group uses
        /// lower case: "Desert_01" here against "desert_01" in rgn_desert_01. Compared with
        /// OrdinalIgnoreCase, all three tails match a rgn_ key; compared ordinally, none does.
        /// </summary>
        public static string ObjectPool_op_Region_Desert_01 = "op_Region_Desert_01";
        public static string ObjectPool_op_Region_Arcade_01 = "op_Region_Arcade_01";
        public static string ObjectPool_op_Region_SF_01 = "op_Region_SF_01";
        public static string ObjectPool_op_SEQ_Selection_Entry = "op_SEQ_Selection_Entry";
        public static string ObjectPool_op_SEQ_Set_Selection_Entry = "op_SEQ_Set_Selection_Entry";
        public static string ObjectPool_op_Shop_Selection_Entry = "op_Shop_Selection_Entry";
        public static string ObjectPool_op_Sniper_Red_Dot_01 = "op_Sniper_Red_Dot_01";
        public static string ObjectPool_op_Vehicle_Selection_Entry = "op_Vehicle_Selection_Entry";
        public static string ObjectPool_op_Viewer_Particle_01 = "op_Viewer_Particle_01";
        /// <summary>
        /// op_World_Sector and the group, spot and skid keys after it have no number suffix, unlike
        /// most ObjectPool keys.
        /// </summary>
        public static string ObjectPool_op_World_Sector = "op_World_Sector";
        public static string ObjectPool_op_Citizen_Group = "op_Citizen_Group";
        /// <summary>
        /// The two delivery keys end in Like_01 and Star_01, tails also found in mitm_Like_01 and
        /// mitm_Star_01. These strings show no further link between them.
        /// </summary>
        public static string ObjectPool_op_Delivery_Money_Like_01 = "op_Delivery_Money_Like_01";
        public static string ObjectPool_op_Delivery_Money_Star_01 = "op_Delivery_Money_Star_01";
        public static string ObjectPool_op_Environment_Group = "op_Environment_Group";
        public static string ObjectPool_op_Fence_Group = "op_Fence_Group";
        public static string ObjectPool_op_Item_Spawn_Spot = "op_Item_Spawn_Spot";
        public static string ObjectPool_op_Vehicle_Spawn_Spot = "op_Vehicle_Spawn_Spot";
        public static string ObjectPool_op_Skid_Mark = "op_Skid_Mark";
        /// <summary>
        /// Nine brand booth keys follow. Lower-cased, seven tails equal a Brand key's tail:
        /// "Angels" gives "angels", as in brand_angels. "Retro" does not, because the Brand key is
        /// brand_retro_motors, and no Brand key corresponds to "Rental_Shop".
        /// </summary>
        public static string ObjectPool_op_Brand_Booth_Angels = "op_Brand_Booth_Angels";
        public static string ObjectPool_op_Brand_Booth_Beyonds = "op_Brand_Booth_Beyonds";
        public static string ObjectPool_op_Brand_Booth_Bigfoot = "op_Brand_Booth_Bigfoot";
        public static string ObjectPool_op_Brand_Booth_Nations = "op_Brand_Booth_Nations";
        public static string ObjectPool_op_Brand_Booth_Devils = "op_Brand_Booth_Devils";
        public static string ObjectPool_op_Brand_Booth_Platforms = "op_Brand_Booth_Platforms";
        public static string ObjectPool_op_Brand_Booth_Rental_Shop = "op_Brand_Booth_Rental_Shop";
        public static string ObjectPool_op_Brand_Booth_Retro = "op_Brand_Booth_Retro";
        public static string ObjectPool_op_Brand_Booth_Yummys = "op_Brand_Booth_Yummys";
        /// <summary>
        /// The five gacha box keys are in alphabetical order of their last word, Common, Epic,
        /// Legendary, Myth, Rare. The strings hold no other order.
        /// </summary>
        public static string ObjectPool_op_Gacha_Box_Common = "op_Gacha_Box_Common";
        public static string ObjectPool_op_Gacha_Box_Epic = "op_Gacha_Box_Epic";
        public static string ObjectPool_op_Gacha_Box_Legendary = "op_Gacha_Box_Legendary";
        public static string ObjectPool_op_Gacha_Box_Myth = "op_Gacha_Box_Myth";
        public static string ObjectPool_op_Gacha_Box_Rare = "op_Gacha_Box_Rare";
        /// <summary>
        /// The model run has 61 keys, through op_Model_VaderV8_01. Swapping "op_Model_" for "vhc_"
        /// gives a defined Vehicle key for 50 of them: op_Model_Golem_01 gives vhc_Golem_01. Five
        /// models have no Vehicle key under any spelling, and six more are spelled differently
        /// there, as the lines below note.
        /// </summary>
        public static string ObjectPool_op_Model_8Bit_01 = "op_Model_8Bit_01";
        public static string ObjectPool_op_Model_16Bit_01 = "op_Model_16Bit_01";
        public static string ObjectPool_op_Model_Ace_01 = "op_Model_Ace_01";
        public static string ObjectPool_op_Model_Ambulance_01 = "op_Model_Ambulance_01";
        public static string ObjectPool_op_Model_Beetles_01 = "op_Model_Beetles_01";
        public static string ObjectPool_op_Model_BigCash_01 = "op_Model_BigCash_01";
        public static string ObjectPool_op_Model_BigDevil_01 = "op_Model_BigDevil_01";
        public static string ObjectPool_op_Model_BigHazard_01 = "op_Model_BigHazard_01";
        public static string ObjectPool_op_Model_BossRobo_01 = "op_Model_BossRobo_01";
        /// <summary>
        /// Here the word is "BumbleBee", with a capital B in the middle. The Vehicle key is
        /// vhc_Bumblebee_01, so an ordinal match fails on case alone, and bw_BumbleBee_Drift uses
        /// the capital form.
        /// </summary>
        public static string ObjectPool_op_Model_BumbleBee_01 = "op_Model_BumbleBee_01";
        public static string ObjectPool_op_Model_BurnBQ_01 = "op_Model_BurnBQ_01";
        public static string ObjectPool_op_Model_Coconut_01 = "op_Model_Coconut_01";
        /// <summary>
        /// "CoffeeDonut" here has a double e. The Vehicle key is vhc_CoffeDonut_01, while
        /// bw_CoffeeDonut_Missile and prj_Missile_CoffeeDonut use the double-e form.
        /// </summary>
        public static string ObjectPool_op_Model_CoffeeDonut_01 = "op_Model_CoffeeDonut_01";
        public static string ObjectPool_op_Model_Container_Truck_01 = "op_Model_Container_Truck_01";
        public static string ObjectPool_op_Model_Cube_01 = "op_Model_Cube_01";
        public static string ObjectPool_op_Model_DesertVan_01 = "op_Model_DesertVan_01";
        public static string ObjectPool_op_Model_DroneStar_01 = "op_Model_DroneStar_01";
        /// <summary>
        /// op_Model_Fart_Kart_01 has an underscore inside the name; the Vehicle key is
        /// vhc_FartKart_01 and the weapon key is bw_FartKart_ExhaustPipe.
        /// </summary>
        public static string ObjectPool_op_Model_Fart_Kart_01 = "op_Model_Fart_Kart_01";
        public static string ObjectPool_op_Model_Forward_01 = "op_Model_Forward_01";
        public static string ObjectPool_op_Model_Galagia_01 = "op_Model_Galagia_01";
        public static string ObjectPool_op_Model_Ganzii_01 = "op_Model_Ganzii_01";
        public static string ObjectPool_op_Model_Golem_01 = "op_Model_Golem_01";
        public static string ObjectPool_op_Model_Hamburger_01 = "op_Model_Hamburger_01";
        public static string ObjectPool_op_Model_HeineBeer_01 = "op_Model_HeineBeer_01";
        public static string ObjectPool_op_Model_Hotdog_01 = "op_Model_Hotdog_01";
        public static string ObjectPool_op_Model_Hummer_01 = "op_Model_Hummer_01";
        public static string ObjectPool_op_Model_JalgaP_01 = "op_Model_JalgaP_01";
        public static string ObjectPool_op_Model_JumpRacer_01 = "op_Model_JumpRacer_01";
        /// <summary>
        /// The Vehicle key for this word is vch_LilithQueen_01, whose prefix is "vch_", not "vhc_".
        /// A prefix swap to "vhc_" or a StartsWith("vhc_") filter misses it.
        /// </summary>
        public static string ObjectPool_op_Model_LilithQueen_01 = "op_Model_LilithQueen_01";
        public static string ObjectPool_op_Model_Limousine_01 = "op_Model_Limousine_01";
        public static string ObjectPool_op_Model_LittleBless_01 = "op_Model_LittleBless_01";
        public static string ObjectPool_op_Model_LuxuryLimo_01 = "op_Model_LuxuryLimo_01";
        public static string ObjectPool_op_Model_PotatoLauncher_01 = "op_Model_PotatoLauncher_01";
        public static string ObjectPool_op_Model_Potion_01 = "op_Model_Potion_01";
        /// <summary>
        /// op_Model_PromoConcept_01 is one of five models with no Vehicle key of any spelling; the
        /// others are Repairion, Smarty, Sporty and T_Wagon. Repairion still has a weapon key,
        /// bw_Repairion_01.
        /// </summary>
        public static string ObjectPool_op_Model_PromoConcept_01 = "op_Model_PromoConcept_01";
        public static string ObjectPool_op_Model_Repairion_01 = "op_Model_Repairion_01";
        public static string ObjectPool_op_Model_Retro_Tank_01 = "op_Model_Retro_Tank_01";
        public static string ObjectPool_op_Model_Retro_Tank_MK2 = "op_Model_Retro_Tank_MK2";
        public static string ObjectPool_op_Model_RockStar_01 = "op_Model_RockStar_01";
        public static string ObjectPool_op_Model_RussianRoulette_01 = "op_Model_RussianRoulette_01";
        public static string ObjectPool_op_Model_Safari_01 = "op_Model_Safari_01";
        public static string ObjectPool_op_Model_Seraphim_01 = "op_Model_Seraphim_01";
        public static string ObjectPool_op_Model_ShockWave_01 = "op_Model_ShockWave_01";
        public static string ObjectPool_op_Model_Shuriken_01 = "op_Model_Shuriken_01";
        public static string ObjectPool_op_Model_SmallDevil_01 = "op_Model_SmallDevil_01";
        public static string ObjectPool_op_Model_Smarty_01 = "op_Model_Smarty_01";
        public static string ObjectPool_op_Model_SpaceRunner_01 = "op_Model_SpaceRunner_01";
        public static string ObjectPool_op_Model_Sporty_01 = "op_Model_Sporty_01";
        public static string ObjectPool_op_Model_StealthCV_01 = "op_Model_StealthCV_01";
        public static string ObjectPool_op_Model_T_Wagon_01 = "op_Model_T_Wagon_01";
        public static string ObjectPool_op_Model_TariPack_01 = "op_Model_TariPack_01";
        public static string ObjectPool_op_Model_Tracer_01 = "op_Model_Tracer_01";
        public static string ObjectPool_op_Model_TrooperS_01 = "op_Model_TrooperS_01";
        /// <summary>
        /// The two truck models write "Truck_Tibbers" and "Truck_Chicken"; the Vehicle keys join
        /// them as vhc_TruckTibbers_01 and vhc_TruckChicken_01, and BasicWeapon uses
        /// bw_Truck_Tibbers and bw_Truck_Chicken.
        /// </summary>
        public static string ObjectPool_op_Model_Truck_Tibbers_01 = "op_Model_Truck_Tibbers_01";
        public static string ObjectPool_op_Model_Truck_Chicken_01 = "op_Model_Truck_Chicken_01";
        public static string ObjectPool_op_Model_Trash_01 = "op_Model_Trash_01";
        public static string ObjectPool_op_Model_Turtle_01 = "op_Model_Turtle_01";
        public static string ObjectPool_op_Model_Twings_01 = "op_Model_Twings_01";
        public static string ObjectPool_op_Model_UFO_01 = "op_Model_UFO_01";
        public static string ObjectPool_op_Model_UFO_Protos_01 = "op_Model_UFO_Protos_01";
        public static string ObjectPool_op_Model_VaderV8_01 = "op_Model_VaderV8_01";
        public static string ObjectPool_op_Cabinet_ClassicB_01 = "op_Cabinet_ClassicB_01";
        public static string ObjectPool_op_Camera_ClassicB_01 = "op_Camera_ClassicB_01";
        public static string ObjectPool_op_Chair_ClassicB_01 = "op_Chair_ClassicB_01";
        public static string ObjectPool_op_Desk_ClassicB_01 = "op_Desk_ClassicB_01";
        public static string ObjectPool_op_Light_ClassicB_01 = "op_Light_ClassicB_01";
        public static string ObjectPool_op_MIC_ClassicB_01 = "op_MIC_ClassicB_01";
        public static string ObjectPool_op_Monitor_ClassicB_01 = "op_Monitor_ClassicB_01";
        public static string ObjectPool_op_PC_ClassicB_01 = "op_PC_ClassicB_01";
        /// <summary>
        /// Speakers come as _L and _R keys here, while StudioEquipment has a single seq_speaker_
        /// key per theme. The other way round, StudioEquipment has seq_material_ keys, and no op_
        /// key has a Material piece.
        /// </summary>
        public static string ObjectPool_op_Speaker_ClassicB_01_L = "op_Speaker_ClassicB_01_L";
        public static string ObjectPool_op_Speaker_ClassicB_01_R = "op_Speaker_ClassicB_01_R";
        /// <summary>
        /// The themes here run ClassicB, SFB, Arcade, Rainbow, Nature, Sushi, Christmas, Golden.
        /// StudioEquipment and SEQSet list them in another order, so a theme's position in one
        /// block does not locate it in the other.
        /// </summary>
        public static string ObjectPool_op_Cabinet_SFB_01 = "op_Cabinet_SFB_01";
        public static string ObjectPool_op_Camera_SFB_01 = "op_Camera_SFB_01";
        public static string ObjectPool_op_Chair_SFB_01 = "op_Chair_SFB_01";
        public static string ObjectPool_op_Desk_SFB_01 = "op_Desk_SFB_01";
        public static string ObjectPool_op_Light_SFB_01 = "op_Light_SFB_01";
        public static string ObjectPool_op_MIC_SFB_01 = "op_MIC_SFB_01";
        public static string ObjectPool_op_Monitor_SFB_01 = "op_Monitor_SFB_01";
        public static string ObjectPool_op_PC_SFB_01 = "op_PC_SFB_01";
        public static string ObjectPool_op_Speaker_SFB_01_L = "op_Speaker_SFB_01_L";
        public static string ObjectPool_op_Speaker_SFB_01_R = "op_Speaker_SFB_01_R";
        public static string ObjectPool_op_Cabinet_Arcade_01 = "op_Cabinet_Arcade_01";
        public static string ObjectPool_op_Camera_Arcade_01 = "op_Camera_Arcade_01";
        public static string ObjectPool_op_Chair_Arcade_01 = "op_Chair_Arcade_01";
        public static string ObjectPool_op_Desk_Arcade_01 = "op_Desk_Arcade_01";
        public static string ObjectPool_op_Light_Arcade_01 = "op_Light_Arcade_01";
        public static string ObjectPool_op_MIC_Arcade_01 = "op_MIC_Arcade_01";
        public static string ObjectPool_op_Monitor_Arcade_01 = "op_Monitor_Arcade_01";
        public static string ObjectPool_op_PC_Arcade_01 = "op_PC_Arcade_01";
        public static string ObjectPool_op_Speaker_Arcade_01_L = "op_Speaker_Arcade_01_L";
        public static string ObjectPool_op_Speaker_Arcade_01_R = "op_Speaker_Arcade_01_R";
        public static string ObjectPool_op_Cabinet_Rainbow_01 = "op_Cabinet_Rainbow_01";
        public static string ObjectPool_op_Camera_Rainbow_01 = "op_Camera_Rainbow_01";
        public static string ObjectPool_op_Chair_Rainbow_01 = "op_Chair_Rainbow_01";
        public static string ObjectPool_op_Desk_Rainbow_01 = "op_Desk_Rainbow_01";
        public static string ObjectPool_op_Light_Rainbow_01 = "op_Light_Rainbow_01";
        public static string ObjectPool_op_MIC_Rainbow_01 = "op_MIC_Rainbow_01";
        public static string ObjectPool_op_Monitor_Rainbow_01 = "op_Monitor_Rainbow_01";
        public static string ObjectPool_op_PC_Rainbow_01 = "op_PC_Rainbow_01";
        public static string ObjectPool_op_Speaker_Rainbow_01_L = "op_Speaker_Rainbow_01_L";
        public static string ObjectPool_op_Speaker_Rainbow_01_R = "op_Speaker_Rainbow_01_R";
        public static string ObjectPool_op_Cabinet_Nature_01 = "op_Cabinet_Nature_01";
        public static string ObjectPool_op_Camera_Nature_01 = "op_Camera_Nature_01";
        public static string ObjectPool_op_Chair_Nature_01 = "op_Chair_Nature_01";
        public static string ObjectPool_op_Desk_Nature_01 = "op_Desk_Nature_01";
        public static string ObjectPool_op_Light_Nature_01 = "op_Light_Nature_01";
        public static string ObjectPool_op_MIC_Nature_01 = "op_MIC_Nature_01";
        public static string ObjectPool_op_Monitor_Nature_01 = "op_Monitor_Nature_01";
        public static string ObjectPool_op_PC_Nature_01 = "op_PC_Nature_01";
        public static string ObjectPool_op_Speaker_Nature_01_L = "op_Speaker_Nature_01_L";
        public static string ObjectPool_op_Speaker_Nature_01_R = "op_Speaker_Nature_01_R";
        public static string ObjectPool_op_Cabinet_Sushi_01 = "op_Cabinet_Sushi_01";
        public static string ObjectPool_op_Camera_Sushi_01 = "op_Camera_Sushi_01";
        public static string ObjectPool_op_Chair_Sushi_01 = "op_Chair_Sushi_01";
        public static string ObjectPool_op_Desk_Sushi_01 = "op_Desk_Sushi_01";
        public static string ObjectPool_op_Light_Sushi_01 = "op_Light_Sushi_01";
        public static string ObjectPool_op_MIC_Sushi_01 = "op_MIC_Sushi_01";
        public static string ObjectPool_op_Monitor_Sushi_01 = "op_Monitor_Sushi_01";
        public static string ObjectPool_op_PC_Sushi_01 = "op_PC_Sushi_01";
        public static string ObjectPool_op_Speaker_Sushi_01_L = "op_Speaker_Sushi_01_L";
        public static string ObjectPool_op_Speaker_Sushi_01_R = "op_Speaker_Sushi_01_R";
        public static string ObjectPool_op_Cabinet_Christmas_01 = "op_Cabinet_Christmas_01";
        public static string ObjectPool_op_Camera_Christmas_01 = "op_Camera_Christmas_01";
        public static string ObjectPool_op_Chair_Christmas_01 = "op_Chair_Christmas_01";
        public static string ObjectPool_op_Desk_Christmas_01 = "op_Desk_Christmas_01";
        public static string ObjectPool_op_Light_Christmas_01 = "op_Light_Christmas_01";
        public static string ObjectPool_op_MIC_Christmas_01 = "op_MIC_Christmas_01";
        public static string ObjectPool_op_Monitor_Christmas_01 = "op_Monitor_Christmas_01";
        public static string ObjectPool_op_PC_Christmas_01 = "op_PC_Christmas_01";
        public static string ObjectPool_op_Speaker_Christmas_01_L = "op_Speaker_Christmas_01_L";
        public static string ObjectPool_op_Speaker_Christmas_01_R = "op_Speaker_Christmas_01_R";
        /// <summary>
        /// The Golden block closes the studio pieces, the last ten keys of the 80.
        /// </summary>
        public static string ObjectPool_op_Cabinet_Golden_01 = "op_Cabinet_Golden_01";
        public static string ObjectPool_op_Camera_Golden_01 = "op_Camera_Golden_01";
        public static string ObjectPool_op_Chair_Golden_01 = "op_Chair_Golden_01";
        public static string ObjectPool_op_Desk_Golden_01 = "op_Desk_Golden_01";
        public static string ObjectPool_op_Light_Golden_01 = "op_Light_Golden_01";
        public static string ObjectPool_op_MIC_Golden_01 = "op_MIC_Golden_01";
        public static string ObjectPool_op_Monitor_Golden_01 = "op_Monitor_Golden_01";
        public static string ObjectPool_op_PC_Golden_01 = "op_PC_Golden_01";
        public static string ObjectPool_op_Speaker_Golden_01_L = "op_Speaker_Golden_01_L";
        public static string ObjectPool_op_Speaker_Golden_01_R = "op_Speaker_Golden_01_R";
        /// <summary>
        /// Six tile keys follow, for Common, Desert, Junkyard, Grass, SF and Arcade. The Region
        /// group has keys only for desert, sf and arcade.
        /// </summary>
        public static string ObjectPool_op_Tile_Common_01 = "op_Tile_Common_01";
        public static string ObjectPool_op_Tile_Desert_01 = "op_Tile_Desert_01";
        public static string ObjectPool_op_Tile_Junkyard_01 = "op_Tile_Junkyard_01";
        public static string ObjectPool_op_Tile_Grass_01 = "op_Tile_Grass_01";
        public static string ObjectPool_op_Tile_SF_01 = "op_Tile_SF_01";
        public static string ObjectPool_op_Tile_Arcade_01 = "op_Tile_Arcade_01";
        /// <summary>
        /// Keys from here on use short parts such as D_, G_, C_ and CT_ after "op_". They are text
        /// only, and this class gives them no meaning beyond the strings.
        /// </summary>
        public static string ObjectPool_op_D_Pylon_01 = "op_D_Pylon_01";
        public static string ObjectPool_op_D_Trailer_01 = "op_D_Trailer_01";
        /// <summary>
        /// op_D_Well_01 and op_D_Well_Bucket_01 further down share the stem "op_D_Well_", so
        /// StartsWith("op_D_Well") matches both.
        /// </summary>
        public static string ObjectPool_op_D_Well_01 = "op_D_Well_01";
        public static string ObjectPool_op_G_Fountain_01 = "op_G_Fountain_01";
        /// <summary>
        /// op_Junkyard_Schanze_01 and _02 are the only keys with this word; their suffixes sort in
        /// written order.
        /// </summary>
        public static string ObjectPool_op_Junkyard_Schanze_01 = "op_Junkyard_Schanze_01";
        public static string ObjectPool_op_Junkyard_Schanze_02 = "op_Junkyard_Schanze_02";
        public static string ObjectPool_op_Junkyard_UtilityPole_01 = "op_Junkyard_UtilityPole_01";
        /// <summary>
        /// Five keys from here start with "op_C_Floor_" or "op_C_Sidewalk_". The sidewalk key alone
        /// ends in "_03", and no op_C_Sidewalk_01 or _02 is defined here.
        /// </summary>
        public static string ObjectPool_op_C_Floor_Brick_01 = "op_C_Floor_Brick_01";
        public static string ObjectPool_op_C_Floor_Plants_01 = "op_C_Floor_Plants_01";
        public static string ObjectPool_op_C_Floor_Stone_01 = "op_C_Floor_Stone_01";
        public static string ObjectPool_op_C_Floor_Wood_01 = "op_C_Floor_Wood_01";
        public static string ObjectPool_op_C_Sidewalk_03 = "op_C_Sidewalk_03";
        /// <summary>
        /// Four barrier keys follow. op_SF_Fence_01 and op_G_Fence_Steel_01 further down also
        /// contain "Fence", and op_Fence_Group above ends the word "Fence" without a number.
        /// </summary>
        public static string ObjectPool_op_C_Barricade_01 = "op_C_Barricade_01";
        public static string ObjectPool_op_D_Fence_01 = "op_D_Fence_01";
        public static string ObjectPool_op_Junkyard_Fence_01 = "op_Junkyard_Fence_01";
        public static string ObjectPool_op_Junkyard_Wall_01 = "op_Junkyard_Wall_01";
        public static string ObjectPool_op_D_Well_Bucket_01 = "op_D_Well_Bucket_01";
        /// <summary>
        /// Six "op_CT_" keys follow. Four tails, GasPipe_01, Grinder_03, GasCanister_01 and
        /// Mine_01, equal a Trap key's tail after "trap_". "Rising_Bollard" and "SpiderMine" are
        /// written trap_RisingBollard_01 and trap_Spider_Mine_01 there.
        /// </summary>
        public static string ObjectPool_op_CT_GasPipe_01 = "op_CT_GasPipe_01";
        /// <summary>
        /// Only op_CT_Grinder_03 exists here, while the Trap group defines trap_Grinder_01, _02 and
        /// _03. Swapping prefixes works only for _03.
        /// </summary>
        public static string ObjectPool_op_CT_Grinder_03 = "op_CT_Grinder_03";
        public static string ObjectPool_op_CT_GasCanister_01 = "op_CT_GasCanister_01";
        public static string ObjectPool_op_CT_Mine_01 = "op_CT_Mine_01";
        public static string ObjectPool_op_CT_Rising_Bollard_01 = "op_CT_Rising_Bollard_01";
        public static string ObjectPool_op_CT_SpiderMine_01 = "op_CT_SpiderMine_01";
        /// <summary>
        /// op_D_Ring_Sun_01 and op_Junkyard_Ring_Tire_01 split words that trap_Desert_RingSun_01
        /// and trap_Junkyard_RingTire_01 join. op_Junkyard_Flame_01 matches trap_Junkyard_Flame_01
        /// after the prefix, and trap_Junkyard_Flame_02 has no op_ key.
        /// </summary>
        public static string ObjectPool_op_D_Ring_Sun_01 = "op_D_Ring_Sun_01";
        public static string ObjectPool_op_Junkyard_Flame_01 = "op_Junkyard_Flame_01";
        public static string ObjectPool_op_Junkyard_Ring_Tire_01 = "op_Junkyard_Ring_Tire_01";
        /// <summary>
        /// Plant and tree keys follow. The SF trees further down repeat the 01 to 03 numbering
        /// under "op_SF_Tree_".
        /// </summary>
        public static string ObjectPool_op_C_Plant_01 = "op_C_Plant_01";
        public static string ObjectPool_op_C_Tree_01 = "op_C_Tree_01";
        public static string ObjectPool_op_C_Tree_02 = "op_C_Tree_02";
        public static string ObjectPool_op_C_Tree_03 = "op_C_Tree_03";
        public static string ObjectPool_op_D_PalmTree_01 = "op_D_PalmTree_01";
        public static string ObjectPool_op_D_Pot_01 = "op_D_Pot_01";
        /// <summary>
        /// op_D_House_ runs from 01 to 09, nine keys. Two-digit suffixes keep ordinal sort order
        /// the same as the number order.
        /// </summary>
        public static string ObjectPool_op_D_House_01 = "op_D_House_01";
        public static string ObjectPool_op_D_House_02 = "op_D_House_02";
        public static string ObjectPool_op_D_House_03 = "op_D_House_03";
        public static string ObjectPool_op_D_House_04 = "op_D_House_04";
        public static string ObjectPool_op_D_House_05 = "op_D_House_05";
        public static string ObjectPool_op_D_House_06 = "op_D_House_06";
        public static string ObjectPool_op_D_House_07 = "op_D_House_07";
        public static string ObjectPool_op_D_House_08 = "op_D_House_08";
        public static string ObjectPool_op_D_House_09 = "op_D_House_09";
        public static string ObjectPool_op_D_Texture_01 = "op_D_Texture_01";
        /// <summary>
        /// Three cactus keys, followed by two cow bone keys that differ only in Body and Head.
        /// </summary>
        public static string ObjectPool_op_D_Cactus_01 = "op_D_Cactus_01";
        public static string ObjectPool_op_D_Cactus_02 = "op_D_Cactus_02";
        public static string ObjectPool_op_D_Cactus_03 = "op_D_Cactus_03";
        public static string ObjectPool_op_D_Cow_Bone_Body_01 = "op_D_Cow_Bone_Body_01";
        public static string ObjectPool_op_D_Cow_Bone_Head_01 = "op_D_Cow_Bone_Head_01";
        /// <summary>
        /// op_SF_House_ runs from 01 to 07, seven keys. The Arcade and G house runs below also stop
        /// at 07.
        /// </summary>
        public static string ObjectPool_op_SF_House_01 = "op_SF_House_01";
        public static string ObjectPool_op_SF_House_02 = "op_SF_House_02";
        public static string ObjectPool_op_SF_House_03 = "op_SF_House_03";
        public static string ObjectPool_op_SF_House_04 = "op_SF_House_04";
        public static string ObjectPool_op_SF_House_05 = "op_SF_House_05";
        public static string ObjectPool_op_SF_House_06 = "op_SF_House_06";
        public static string ObjectPool_op_SF_House_07 = "op_SF_House_07";
        /// <summary>
        /// op_SF_UtilityPole_01 and op_Junkyard_UtilityPole_01 above share the tail
        /// "UtilityPole_01" and differ only in the area word.
        /// </summary>
        public static string ObjectPool_op_SF_UtilityPole_01 = "op_SF_UtilityPole_01";
        public static string ObjectPool_op_SF_Fence_01 = "op_SF_Fence_01";
        /// <summary>
        /// Five "op_SF_" keys from here match Trap keys exactly after the prefix:
        /// op_SF_ForceField_01 and trap_SF_ForceField_01 share "SF_ForceField_01", and the same
        /// holds for ExplosionSwitch, both LaserTowers and SlowField.
        /// </summary>
        public static string ObjectPool_op_SF_ExplosionSwitch_01 = "op_SF_ExplosionSwitch_01";
        public static string ObjectPool_op_SF_ForceField_01 = "op_SF_ForceField_01";
        public static string ObjectPool_op_SF_LaserTower_01 = "op_SF_LaserTower_01";
        public static string ObjectPool_op_SF_LaserTower_02 = "op_SF_LaserTower_02";
        public static string ObjectPool_op_SF_SlowField_01 = "op_SF_SlowField_01";
        /// <summary>
        /// op_SF_Bone_01 and op_Arcade_Bone_01 both end in "Bone_01". The DailyMission key
        /// dm_target_tree_bone ends in "bone" with no number, so neither tail equals it.
        /// </summary>
        public static string ObjectPool_op_SF_Bone_01 = "op_SF_Bone_01";
        public static string ObjectPool_op_SF_Pot_01 = "op_SF_Pot_01";
        public static string ObjectPool_op_SF_Tree_01 = "op_SF_Tree_01";
        public static string ObjectPool_op_SF_Tree_02 = "op_SF_Tree_02";
        public static string ObjectPool_op_SF_Tree_03 = "op_SF_Tree_03";
        public static string ObjectPool_op_SF_Texture_01 = "op_SF_Texture_01";
        /// <summary>
        /// op_Arcade_House_ runs from 01 to 07, followed by one stone wall and one bone key.
        /// </summary>
        public static string ObjectPool_op_Arcade_House_01 = "op_Arcade_House_01";
        public static string ObjectPool_op_Arcade_House_02 = "op_Arcade_House_02";
        public static string ObjectPool_op_Arcade_House_03 = "op_Arcade_House_03";
        public static string ObjectPool_op_Arcade_House_04 = "op_Arcade_House_04";
        public static string ObjectPool_op_Arcade_House_05 = "op_Arcade_House_05";
        public static string ObjectPool_op_Arcade_House_06 = "op_Arcade_House_06";
        public static string ObjectPool_op_Arcade_House_07 = "op_Arcade_House_07";
        public static string ObjectPool_op_Arcade_StoneWall_01 = "op_Arcade_StoneWall_01";
        public static string ObjectPool_op_Arcade_Bone_01 = "op_Arcade_Bone_01";
        /// <summary>
        /// op_Junkyard_House_ runs from 01 to 12, the longest house run. Because the suffixes are
        /// padded to two digits, "_10" to "_12" sort after "_09" ordinally, as the numbers do.
        /// </summary>
        public static string ObjectPool_op_Junkyard_House_01 = "op_Junkyard_House_01";
        public static string ObjectPool_op_Junkyard_House_02 = "op_Junkyard_House_02";
        public static string ObjectPool_op_Junkyard_House_03 = "op_Junkyard_House_03";
        public static string ObjectPool_op_Junkyard_House_04 = "op_Junkyard_House_04";
        public static string ObjectPool_op_Junkyard_House_05 = "op_Junkyard_House_05";
        public static string ObjectPool_op_Junkyard_House_06 = "op_Junkyard_House_06";
        public static string ObjectPool_op_Junkyard_House_07 = "op_Junkyard_House_07";
        public static string ObjectPool_op_Junkyard_House_08 = "op_Junkyard_House_08";
        public static string ObjectPool_op_Junkyard_House_09 = "op_Junkyard_House_09";
        public static string ObjectPool_op_Junkyard_House_10 = "op_Junkyard_House_10";
        public static string ObjectPool_op_Junkyard_House_11 = "op_Junkyard_House_11";
        public static string ObjectPool_op_Junkyard_House_12 = "op_Junkyard_House_12";
        /// <summary>
        /// op_Junkyard_CarStack_02 has no _01 key beside it, while op_Grass_CarStack_01 ends in
        /// "_01"; code cannot assume a run starts at 01.
        /// </summary>
        public static string ObjectPool_op_Junkyard_TireStack_01 = "op_Junkyard_TireStack_01";
        public static string ObjectPool_op_Junkyard_CarStack_02 = "op_Junkyard_CarStack_02";
        /// <summary>
        /// Eleven "op_G_" keys run to op_G_Texture_01, including seven houses, 01 to 07.
        /// </summary>
        public static string ObjectPool_op_G_Basket_Stand_01 = "op_G_Basket_Stand_01";
        public static string ObjectPool_op_G_Farm_Windmill_01 = "op_G_Farm_Windmill_01";
        public static string ObjectPool_op_G_House_01 = "op_G_House_01";
        public static string ObjectPool_op_G_House_02 = "op_G_House_02";
        public static string ObjectPool_op_G_House_03 = "op_G_House_03";
        public static string ObjectPool_op_G_House_04 = "op_G_House_04";
        public static string ObjectPool_op_G_House_05 = "op_G_House_05";
        public static string ObjectPool_op_G_House_06 = "op_G_House_06";
        public static string ObjectPool_op_G_House_07 = "op_G_House_07";
        public static string ObjectPool_op_G_StoneWall_01 = "op_G_StoneWall_01";
        public static string ObjectPool_op_G_Fence_Steel_01 = "op_G_Fence_Steel_01";
        /// <summary>
        /// op_G_Texture_01 is one of three texture keys, with op_D_Texture_01 and op_SF_Texture_01.
        /// StartsWith only matches across them on "op_".
        /// </summary>
        public static string ObjectPool_op_G_Texture_01 = "op_G_Texture_01";
        /// <summary>
        /// These two "op_Grass_" keys end the ObjectPool group; they use "Grass" where the houses
        /// above use "G_".
        /// </summary>
        public static string ObjectPool_op_Grass_CarStack_01 = "op_Grass_CarStack_01";
        public static string ObjectPool_op_Grass_TireStack_01 = "op_Grass_TireStack_01";

        // InAppPurchase
        public static string InAppPurchase_iap_none = "iap_none";
        /// <summary>
        /// The InAppPurchase group has 13 keys: iap_none, six star keys and six like keys. The
        /// digits are text, so an ordinal sort gives iap_star_100, iap_star_1000, iap_star_300,
        /// iap_star_3000, iap_star_500, iap_star_5000, because '1' sorts before '3'.
        /// </summary>
        public static string InAppPurchase_iap_star_100 = "iap_star_100";
        public static string InAppPurchase_iap_star_300 = "iap_star_300";
        public static string InAppPurchase_iap_star_500 = "iap_star_500";
        public static string InAppPurchase_iap_star_1000 = "iap_star_1000";
        public static string InAppPurchase_iap_star_3000 = "iap_star_3000";
        public static string InAppPurchase_iap_star_5000 = "iap_star_5000";
        /// <summary>
        /// The like keys sort the same way: iap_like_150000 comes before iap_like_3000 ordinally,
        /// since the text is compared character by character and '1' is lower than '3'.
        /// </summary>
        public static string InAppPurchase_iap_like_3000 = "iap_like_3000";
        public static string InAppPurchase_iap_like_9000 = "iap_like_9000";
        public static string InAppPurchase_iap_like_15000 = "iap_like_15000";
        public static string InAppPurchase_iap_like_30000 = "iap_like_30000";
        public static string InAppPurchase_iap_like_90000 = "iap_like_90000";
        public static string InAppPurchase_iap_like_150000 = "iap_like_150000";

        // Brand
        public static string Brand_brand_none = "brand_none";
        /// <summary>
        /// The Brand group has nine keys, brand_none and eight brands, all in lower case with
        /// underscores. brand_retro_motors is the only one with two words after the prefix.
        /// </summary>
        public static string Brand_brand_devils = "brand_devils";
        public static string Brand_brand_angels = "brand_angels";
        public static string Brand_brand_retro_motors = "brand_retro_motors";
        public static string Brand_brand_yummys = "brand_yummys";
        public static string Brand_brand_bigfoot = "brand_bigfoot";
        public static string Brand_brand_beyonds = "brand_beyonds";
        public static string Brand_brand_nations = "brand_nations";
        public static string Brand_brand_platforms = "brand_platforms";

        // Vehicle
        public static string Vehicle_vhc_none = "vhc_none";
        /// <summary>
        /// The Vehicle group has 62 keys: vhc_none, 56 that share a name with an op_Model_ key, one
        /// citizen key and four police keys. Most end in "_01"; vhc_Retro_Tank_MK2 ends in "_MK2".
        /// </summary>
        public static string Vehicle_vhc_Golem_01 = "vhc_Golem_01";
        public static string Vehicle_vhc_BigDevil_01 = "vhc_BigDevil_01";
        public static string Vehicle_vhc_SmallDevil_01 = "vhc_SmallDevil_01";
        public static string Vehicle_vhc_Bumblebee_01 = "vhc_Bumblebee_01";
        public static string Vehicle_vhc_Ace_01 = "vhc_Ace_01";
        public static string Vehicle_vhc_Forward_01 = "vhc_Forward_01";
        public static string Vehicle_vhc_LuxuryLimo_01 = "vhc_LuxuryLimo_01";
        /// <summary>
        /// This key's value starts with "vch_", unlike every other key in the group.
        /// StartsWith("vhc_") misses it, and the field name carries the same letters,
        /// Vehicle_vch_LilithQueen_01.
        /// </summary>
        public static string Vehicle_vch_LilithQueen_01 = "vch_LilithQueen_01";
        public static string Vehicle_vhc_Beetles_01 = "vhc_Beetles_01";
        public static string Vehicle_vhc_LittleBless_01 = "vhc_LittleBless_01";
        public static string Vehicle_vhc_JumpRacer_01 = "vhc_JumpRacer_01";
        public static string Vehicle_vhc_Turtle_01 = "vhc_Turtle_01";
        public static string Vehicle_vhc_TruckTibbers_01 = "vhc_TruckTibbers_01";
        /// <summary>
        /// vhc_Ganzii_01 matches op_Model_Ganzii_01 after the prefix; no other group in this class
        /// uses the word Ganzii.
        /// </summary>
        public static string Vehicle_vhc_Ganzii_01 = "vhc_Ganzii_01";
        public static string Vehicle_vhc_Limousine_01 = "vhc_Limousine_01";
        public static string Vehicle_vhc_Seraphim_01 = "vhc_Seraphim_01";
        public static string Vehicle_vhc_Potion_01 = "vhc_Potion_01";
        public static string Vehicle_vhc_Retro_Tank_01 = "vhc_Retro_Tank_01";
        /// <summary>
        /// vhc_Retro_Tank_MK2 and bw_Retro_Tank_MK2 share the tail "Retro_Tank_MK2". The "_01" tank
        /// has bw_Retro_Tank_Front_01 instead, so the two tanks' weapon keys follow different
        /// patterns.
        /// </summary>
        public static string Vehicle_vhc_Retro_Tank_MK2 = "vhc_Retro_Tank_MK2";
        public static string Vehicle_vhc_BossRobo_01 = "vhc_BossRobo_01";
        public static string Vehicle_vhc_Galagia_01 = "vhc_Galagia_01";
        public static string Vehicle_vhc_Twings_01 = "vhc_Twings_01";
        public static string Vehicle_vhc_FartKart_01 = "vhc_FartKart_01";
        public static string Vehicle_vhc_Hotdog_01 = "vhc_Hotdog_01";
        public static string Vehicle_vhc_BurnBQ_01 = "vhc_BurnBQ_01";
        public static string Vehicle_vhc_PotatoLauncher_01 = "vhc_PotatoLauncher_01";
        public static string Vehicle_vhc_TruckChicken_01 = "vhc_TruckChicken_01";
        public static string Vehicle_vhc_Hamburger_01 = "vhc_Hamburger_01";
        /// <summary>
        /// The word is written "CoffeDonut" here, with one e. The model, weapon and projectile keys
        /// all write "CoffeeDonut", so this tail equals none of theirs.
        /// </summary>
        public static string Vehicle_vhc_CoffeDonut_01 = "vhc_CoffeDonut_01";
        public static string Vehicle_vhc_HeineBeer_01 = "vhc_HeineBeer_01";
        public static string Vehicle_vhc_BigCash_01 = "vhc_BigCash_01";
        public static string Vehicle_vhc_Container_Truck_01 = "vhc_Container_Truck_01";
        public static string Vehicle_vhc_Trash_01 = "vhc_Trash_01";
        public static string Vehicle_vhc_Hummer_01 = "vhc_Hummer_01";
        public static string Vehicle_vhc_Ambulance_01 = "vhc_Ambulance_01";
        public static string Vehicle_vhc_BigHazard_01 = "vhc_BigHazard_01";
        public static string Vehicle_vhc_RockStar_01 = "vhc_RockStar_01";
        public static string Vehicle_vhc_Cube_01 = "vhc_Cube_01";
        /// <summary>
        /// vhc_UFO_01 and vhc_UFO_Protos_01 have the same stem, so StartsWith("vhc_UFO_") matches
        /// both.
        /// </summary>
        public static string Vehicle_vhc_UFO_01 = "vhc_UFO_01";
        public static string Vehicle_vhc_UFO_Protos_01 = "vhc_UFO_Protos_01";
        public static string Vehicle_vhc_Tracer_01 = "vhc_Tracer_01";
        public static string Vehicle_vhc_Shuriken_01 = "vhc_Shuriken_01";
        public static string Vehicle_vhc_DroneStar_01 = "vhc_DroneStar_01";
        public static string Vehicle_vhc_ShockWave_01 = "vhc_ShockWave_01";
        public static string Vehicle_vhc_RussianRoulette_01 = "vhc_RussianRoulette_01";
        public static string Vehicle_vhc_StealthCV_01 = "vhc_StealthCV_01";
        public static string Vehicle_vhc_JalgaP_01 = "vhc_JalgaP_01";
        public static string Vehicle_vhc_DesertVan_01 = "vhc_DesertVan_01";
        public static string Vehicle_vhc_Coconut_01 = "vhc_Coconut_01";
        public static string Vehicle_vhc_Safari_01 = "vhc_Safari_01";
        public static string Vehicle_vhc_SpaceRunner_01 = "vhc_SpaceRunner_01";
        public static string Vehicle_vhc_TrooperS_01 = "vhc_TrooperS_01";
        public static string Vehicle_vhc_VaderV8_01 = "vhc_VaderV8_01";
        public static string Vehicle_vhc_8Bit_01 = "vhc_8Bit_01";
        public static string Vehicle_vhc_16Bit_01 = "vhc_16Bit_01";
        public static string Vehicle_vhc_TariPack_01 = "vhc_TariPack_01";
        /// <summary>
        /// vhc_Citizen_01 and the four police keys after it have no op_Model_ key. The police keys
        /// write "PatrolCar" as one word, as hsl_Police_PatrolCar_01 does, while
        /// op_Police_Patrol_Car_01 splits it.
        /// </summary>
        public static string Vehicle_vhc_Citizen_01 = "vhc_Citizen_01";
        public static string Vehicle_vhc_Police_PatrolCar_01 = "vhc_Police_PatrolCar_01";
        public static string Vehicle_vhc_Police_Hummer_01 = "vhc_Police_Hummer_01";
        public static string Vehicle_vhc_Police_Debuff_01 = "vhc_Police_Debuff_01";
        public static string Vehicle_vhc_Police_Bulldozer_01 = "vhc_Police_Bulldozer_01";

        // Tuning
        public static string Tuning_tn_none = "tn_none";
        /// <summary>
        /// The Tuning group has 82 keys. All but two start with "tn_".
        /// </summary>
        public static string Tuning_tn_engine_duck_01 = "tn_engine_duck_01";
        public static string Tuning_tn_engine_turbo_01 = "tn_engine_turbo_01";
        public static string Tuning_tn_roof_cam_01 = "tn_roof_cam_01";
        public static string Tuning_tn_trunk_balloon_01 = "tn_trunk_balloon_01";
        public static string Tuning_tn_trunk_balloon_twin_01 = "tn_trunk_balloon_twin_01";
        /// <summary>
        /// Six keys "tn_car_" + number + "_" + letter cover cars 01 and 02 with letters a, b and c;
        /// for car 02 and letter b this gives tn_car_02_b.
        /// </summary>
        public static string Tuning_tn_car_01_a = "tn_car_01_a";
        public static string Tuning_tn_car_01_b = "tn_car_01_b";
        public static string Tuning_tn_car_01_c = "tn_car_01_c";
        public static string Tuning_tn_car_02_a = "tn_car_02_a";
        public static string Tuning_tn_car_02_b = "tn_car_02_b";
        public static string Tuning_tn_car_02_c = "tn_car_02_c";
        /// <summary>
        /// Car_01 and Car_02 have no "tn_" prefix; their field names are Tuning_Car_01 and
        /// Tuning_Car_02. A StartsWith("tn_") filter over this group drops them.
        /// </summary>
        public static string Tuning_Car_01 = "Car_01";
        public static string Tuning_Car_02 = "Car_02";
        public static string Tuning_tn_black_bat_01 = "tn_black_bat_01";
        /// <summary>
        /// Twenty-one "tn_devils_" keys run from here to tn_devils_wings_01. tn_black_bat_01 just
        /// above shares the word "bat" with tn_devils_bat_01 but not the prefix.
        /// </summary>
        public static string Tuning_tn_devils_balloon_01 = "tn_devils_balloon_01";
        public static string Tuning_tn_devils_bat_01 = "tn_devils_bat_01";
        public static string Tuning_tn_devils_bear_01 = "tn_devils_bear_01";
        public static string Tuning_tn_devils_burner_01 = "tn_devils_burner_01";
        public static string Tuning_tn_devils_claw_01 = "tn_devils_claw_01";
        public static string Tuning_tn_devils_ear_01 = "tn_devils_ear_01";
        public static string Tuning_tn_devils_engine_01 = "tn_devils_engine_01";
        public static string Tuning_tn_devils_eye_01 = "tn_devils_eye_01";
        public static string Tuning_tn_devils_hand_01 = "tn_devils_hand_01";
        public static string Tuning_tn_devils_horn_01 = "tn_devils_horn_01";
        public static string Tuning_tn_devils_lips_01 = "tn_devils_lips_01";
        public static string Tuning_tn_devils_neck_01 = "tn_devils_neck_01";
        public static string Tuning_tn_devils_peak_01 = "tn_devils_peak_01";
        public static string Tuning_tn_devils_pusher_01 = "tn_devils_pusher_01";
        public static string Tuning_tn_devils_ring_01 = "tn_devils_ring_01";
        public static string Tuning_tn_devils_sidepeak_01 = "tn_devils_sidepeak_01";
        public static string Tuning_tn_devils_spike_01 = "tn_devils_spike_01";
        public static string Tuning_tn_devils_tail_01 = "tn_devils_tail_01";
        public static string Tuning_tn_devils_teeth_01 = "tn_devils_teeth_01";
        public static string Tuning_tn_devils_vain_01 = "tn_devils_vain_01";
        public static string Tuning_tn_devils_wings_01 = "tn_devils_wings_01";
        /// <summary>
        /// Six keys follow, but only five start with "tn_angels_": the fourth is
        /// tn_angles_feather_01, with "angles". StartsWith("tn_angels_") therefore finds five of
        /// the six.
        /// </summary>
        public static string Tuning_tn_angels_balloon_01 = "tn_angels_balloon_01";
        public static string Tuning_tn_angels_emblem_01 = "tn_angels_emblem_01";
        public static string Tuning_tn_angels_eyes_01 = "tn_angels_eyes_01";
        public static string Tuning_tn_angles_feather_01 = "tn_angles_feather_01";
        public static string Tuning_tn_angels_shield_01 = "tn_angels_shield_01";
        public static string Tuning_tn_angels_wand_01 = "tn_angels_wand_01";
        /// <summary>
        /// The colour keys pair a colour word with a part, as in tn_red_nose_01 and
        /// tn_red_wings_01. The wing keys, red, purple, mint and tn_devils_wings_01, share only the
        /// tail "wings_01".
        /// </summary>
        public static string Tuning_tn_red_nose_01 = "tn_red_nose_01";
        public static string Tuning_tn_red_wings_01 = "tn_red_wings_01";
        public static string Tuning_tn_purple_tail_01 = "tn_purple_tail_01";
        public static string Tuning_tn_purple_wings_01 = "tn_purple_wings_01";
        /// <summary>
        /// Four "tn_gold_" keys follow. tn_ruby_ring_01 and tn_rich_ring_01 further down share the
        /// tail "ring_01" with tn_gold_ring_01 and tn_devils_ring_01.
        /// </summary>
        public static string Tuning_tn_gold_ring_01 = "tn_gold_ring_01";
        public static string Tuning_tn_gold_bar_01 = "tn_gold_bar_01";
        public static string Tuning_tn_gold_coin_01 = "tn_gold_coin_01";
        public static string Tuning_tn_gold_necklace_01 = "tn_gold_necklace_01";
        public static string Tuning_tn_white_duck_01 = "tn_white_duck_01";
        public static string Tuning_tn_turtle_shell_01 = "tn_turtle_shell_01";
        /// <summary>
        /// tn_lilithqueen_horn_01 writes the name in lower case, while op_Model_LilithQueen_01
        /// capitalises it; only a case-insensitive search finds both.
        /// </summary>
        public static string Tuning_tn_lilithqueen_horn_01 = "tn_lilithqueen_horn_01";
        public static string Tuning_tn_missile_launcher_01 = "tn_missile_launcher_01";
        public static string Tuning_tn_shuttle_laser_01 = "tn_shuttle_laser_01";
        public static string Tuning_tn_oil_tank_01 = "tn_oil_tank_01";
        public static string Tuning_tn_white_tail_01 = "tn_white_tail_01";
        public static string Tuning_tn_bazooka_01 = "tn_bazooka_01";
        public static string Tuning_tn_front_shield_01 = "tn_front_shield_01";
        public static string Tuning_tn_rear_shield_01 = "tn_rear_shield_01";
        /// <summary>
        /// Five radar and camera keys run from tn_laser_point_01 to tn_rear_radar_01; three of them
        /// end in "radar_01".
        /// </summary>
        public static string Tuning_tn_laser_point_01 = "tn_laser_point_01";
        public static string Tuning_tn_radar_cam_01 = "tn_radar_cam_01";
        public static string Tuning_tn_antenna_01 = "tn_antenna_01";
        public static string Tuning_tn_side_radar_01 = "tn_side_radar_01";
        public static string Tuning_tn_front_radar_01 = "tn_front_radar_01";
        public static string Tuning_tn_rear_radar_01 = "tn_rear_radar_01";
        public static string Tuning_tn_yellow_ribbon_01 = "tn_yellow_ribbon_01";
        /// <summary>
        /// The citizens keys, tn_citizens_eye_01 and tn_citizens_mic_01, sit around
        /// tn_byebye_hand_01, so the "tn_citizens_" keys are not next to each other in the list.
        /// </summary>
        public static string Tuning_tn_citizens_eye_01 = "tn_citizens_eye_01";
        public static string Tuning_tn_byebye_hand_01 = "tn_byebye_hand_01";
        public static string Tuning_tn_citizens_mic_01 = "tn_citizens_mic_01";
        public static string Tuning_tn_led_fire_01 = "tn_led_fire_01";
        public static string Tuning_tn_peace_01 = "tn_peace_01";
        public static string Tuning_tn_bible_01 = "tn_bible_01";
        public static string Tuning_tn_mint_wings_01 = "tn_mint_wings_01";
        public static string Tuning_tn_heart_01 = "tn_heart_01";
        public static string Tuning_tn_holy_grail_01 = "tn_holy_grail_01";
        public static string Tuning_tn_money_01 = "tn_money_01";
        public static string Tuning_tn_ruby_ring_01 = "tn_ruby_ring_01";
        /// <summary>
        /// Three "tn_seraphim_" keys follow. BasicWeapon has bw_Seraphim_Shield with a capital S,
        /// so the shield tails differ in case and suffix.
        /// </summary>
        public static string Tuning_tn_seraphim_pin_01 = "tn_seraphim_pin_01";
        public static string Tuning_tn_seraphim_booster_01 = "tn_seraphim_booster_01";
        public static string Tuning_tn_seraphim_shield_01 = "tn_seraphim_shield_01";
        public static string Tuning_tn_rich_ring_01 = "tn_rich_ring_01";

        // Manufacturing
        public static string Manufacturing_mfg_none = "mfg_none";
        /// <summary>
        /// The Manufacturing group has six keys. Each of the five other than mfg_none becomes a
        /// defined Vehicle key when "mfg_" is swapped for "vhc_": mfg_UFO_01 gives vhc_UFO_01.
        /// </summary>
        public static string Manufacturing_mfg_Golem_01 = "mfg_Golem_01";
        public static string Manufacturing_mfg_BigDevil_01 = "mfg_BigDevil_01";
        public static string Manufacturing_mfg_TruckTibbers_01 = "mfg_TruckTibbers_01";
        public static string Manufacturing_mfg_UFO_01 = "mfg_UFO_01";
        public static string Manufacturing_mfg_JalgaP_01 = "mfg_JalgaP_01";

        // BasicWeapon
        public static string BasicWeapon_bw_none = "bw_none";
        /// <summary>
        /// The BasicWeapon group has 64 keys. Suffixes vary: some end in "_01", some in a word such
        /// as "_Drift", some in both. A key cannot be formed from a vehicle name by one fixed rule.
        /// </summary>
        public static string BasicWeapon_bw_BumbleBee_Drift = "bw_BumbleBee_Drift";
        public static string BasicWeapon_bw_JumpRacer_01 = "bw_JumpRacer_01";
        public static string BasicWeapon_bw_8Bit_Jump_01 = "bw_8Bit_Jump_01";
        public static string BasicWeapon_bw_FartKart_ExhaustPipe = "bw_FartKart_ExhaustPipe";
        public static string BasicWeapon_bw_Galagia_Front = "bw_Galagia_Front";
        public static string BasicWeapon_bw_Galagia_Backward = "bw_Galagia_Backward";
        public static string BasicWeapon_bw_Retro_Tank_Front_01 = "bw_Retro_Tank_Front_01";
        /// <summary>
        /// bw_Retro_Tank_MK2 has no "_01" and shares its tail with vhc_Retro_Tank_MK2 and
        /// op_Model_Retro_Tank_MK2.
        /// </summary>
        public static string BasicWeapon_bw_Retro_Tank_MK2 = "bw_Retro_Tank_MK2";
        public static string BasicWeapon_bw_ShockWave_01 = "bw_ShockWave_01";
        /// <summary>
        /// The word LilithQueen appears in two BasicWeapon keys, bw_LilithQueen_FlameFloor and
        /// bw_LilithQueen_Flame further down. StartsWith("bw_LilithQueen_Flame") matches both.
        /// </summary>
        public static string BasicWeapon_bw_LilithQueen_FlameFloor = "bw_LilithQueen_FlameFloor";
        public static string BasicWeapon_bw_RussianRoulette_Gun = "bw_RussianRoulette_Gun";
        public static string BasicWeapon_bw_Hamburger_01 = "bw_Hamburger_01";
        public static string BasicWeapon_bw_Shuriken_01 = "bw_Shuriken_01";
        public static string BasicWeapon_bw_Coconut_01 = "bw_Coconut_01";
        public static string BasicWeapon_bw_SpaceRunner_01 = "bw_SpaceRunner_01";
        public static string BasicWeapon_bw_TrooperS_01 = "bw_TrooperS_01";
        public static string BasicWeapon_bw_BossRobo_01 = "bw_BossRobo_01";
        public static string BasicWeapon_bw_Ambulance_01 = "bw_Ambulance_01";
        public static string BasicWeapon_bw_Repairion_01 = "bw_Repairion_01";
        public static string BasicWeapon_bw_Potion_01 = "bw_Potion_01";
        public static string BasicWeapon_bw_Limousine_01 = "bw_Limousine_01";
        public static string BasicWeapon_bw_LuxuryLimo_01 = "bw_LuxuryLimo_01";
        public static string BasicWeapon_bw_RockStar_01 = "bw_RockStar_01";
        /// <summary>
        /// bw_8Bit_Money, bw_8Bit_Jump_01 above and bw_8Bit_Wall below share "bw_8Bit_", and only
        /// the jump key has a number.
        /// </summary>
        public static string BasicWeapon_bw_8Bit_Money = "bw_8Bit_Money";
        public static string BasicWeapon_bw_BigCash_01 = "bw_BigCash_01";
        public static string BasicWeapon_bw_Truck_Tibbers = "bw_Truck_Tibbers";
        public static string BasicWeapon_bw_Truck_Chicken = "bw_Truck_Chicken";
        /// <summary>
        /// Four "_Shield" keys follow, for Turtle, SpaceRunner, TariPack and Seraphim. SpaceRunner
        /// and TariPack also have other BasicWeapon keys, bw_SpaceRunner_01 and bw_TariPack_Shove.
        /// </summary>
        public static string BasicWeapon_bw_Turtle_Shield = "bw_Turtle_Shield";
        public static string BasicWeapon_bw_SpaceRunner_Shield = "bw_SpaceRunner_Shield";
        public static string BasicWeapon_bw_TariPack_Shield = "bw_TariPack_Shield";
        public static string BasicWeapon_bw_Seraphim_Shield = "bw_Seraphim_Shield";
        /// <summary>
        /// Four UFO keys follow, Flash and Boost, each plain and with "_02". No "_01" form is
        /// defined, so the plain key is the only first entry.
        /// </summary>
        public static string BasicWeapon_bw_UFO_Flash = "bw_UFO_Flash";
        public static string BasicWeapon_bw_UFO_Flash_02 = "bw_UFO_Flash_02";
        public static string BasicWeapon_bw_UFO_Boost = "bw_UFO_Boost";
        public static string BasicWeapon_bw_UFO_Boost_02 = "bw_UFO_Boost_02";
        public static string BasicWeapon_bw_Tracer_01 = "bw_Tracer_01";
        public static string BasicWeapon_bw_Ace_01 = "bw_Ace_01";
        public static string BasicWeapon_bw_LittleBless_01 = "bw_LittleBless_01";
        public static string BasicWeapon_bw_Trash_01 = "bw_Trash_01";
        public static string BasicWeapon_bw_HeineBeer_01 = "bw_HeineBeer_01";
        public static string BasicWeapon_bw_BigHazard_01 = "bw_BigHazard_01";
        /// <summary>
        /// bw_HC_Grenade_Launcher and bw_HC_Parachute_01 are the only BasicWeapon keys with "HC";
        /// only the parachute one ends in "_01".
        /// </summary>
        public static string BasicWeapon_bw_HC_Grenade_Launcher = "bw_HC_Grenade_Launcher";
        public static string BasicWeapon_bw_HC_Parachute_01 = "bw_HC_Parachute_01";
        public static string BasicWeapon_bw_SmallDevil_Backward = "bw_SmallDevil_Backward";
        public static string BasicWeapon_bw_VaderV8 = "bw_VaderV8";
        /// <summary>
        /// Six missile keys follow. They put "Missile" last, while the Projectile keys put it
        /// first: bw_Forward_Missile against prj_Missile_Forward. The desert van uses
        /// bw_DesertVan_Missile, but its Projectile key is prj_DesertVan_Bomb.
        /// </summary>
        public static string BasicWeapon_bw_Forward_Missile = "bw_Forward_Missile";
        public static string BasicWeapon_bw_CoffeeDonut_Missile = "bw_CoffeeDonut_Missile";
        public static string BasicWeapon_bw_DesertVan_Missile = "bw_DesertVan_Missile";
        public static string BasicWeapon_bw_TrooperS_Missile = "bw_TrooperS_Missile";
        public static string BasicWeapon_bw_PotatoLauncher_01 = "bw_PotatoLauncher_01";
        public static string BasicWeapon_bw_RussianRoulette_Missile = "bw_RussianRoulette_Missile";
        /// <summary>
        /// Five structure keys run from here to bw_8Bit_Wall: Golem, Cube, Twings, Safari and 8Bit.
        /// The Custom group has exactly these five words after "custom_OW_", as in
        /// custom_OW_Golem_01.
        /// </summary>
        public static string BasicWeapon_bw_Golem_Wall = "bw_Golem_Wall";
        public static string BasicWeapon_bw_Cube_Wall = "bw_Cube_Wall";
        public static string BasicWeapon_bw_Twings_Wall = "bw_Twings_Wall";
        public static string BasicWeapon_bw_Safari_Cage = "bw_Safari_Cage";
        public static string BasicWeapon_bw_8Bit_Wall = "bw_8Bit_Wall";
        /// <summary>
        /// The turret keys are bw_16Bit_Turret and bw_DroneStar_Turret. Custom writes
        /// custom_Turret_16Bit_01 and custom_Turret_Drone_01, using "Drone" rather than
        /// "DroneStar".
        /// </summary>
        public static string BasicWeapon_bw_16Bit_Turret = "bw_16Bit_Turret";
        public static string BasicWeapon_bw_DroneStar_Turret = "bw_DroneStar_Turret";
        public static string BasicWeapon_bw_TariPack_Shove = "bw_TariPack_Shove";
        public static string BasicWeapon_bw_BurnBQ_Flame = "bw_BurnBQ_Flame";
        public static string BasicWeapon_bw_LilithQueen_Flame = "bw_LilithQueen_Flame";
        public static string BasicWeapon_bw_StealthCV_Invincible = "bw_StealthCV_Invincible";
        /// <summary>
        /// bw_JalgaP_MagicCircle closes the group. "MagicCircle" also appears in
        /// op_MagicCircle_Death_01 and custom_MagicCircle_01, neither of which contains "JalgaP".
        /// </summary>
        public static string BasicWeapon_bw_JalgaP_MagicCircle = "bw_JalgaP_MagicCircle";

        // Projectile
        public static string Projectile_prj_none = "prj_none";
        /// <summary>
        /// The Projectile group has 37 keys. Several tails equal ObjectPool tails, as noted there;
        /// others join words differently.
        /// </summary>
        public static string Projectile_prj_Bullet_01 = "prj_Bullet_01";
        public static string Projectile_prj_Bullet_02 = "prj_Bullet_02";
        public static string Projectile_prj_Bullet_03 = "prj_Bullet_03";
        public static string Projectile_prj_ShockWaveBullet_01 = "prj_ShockWaveBullet_01";
        public static string Projectile_prj_RetroBullet_01 = "prj_RetroBullet_01";
        public static string Projectile_prj_RetroBullet_02 = "prj_RetroBullet_02";
        public static string Projectile_prj_RetroBullet_03 = "prj_RetroBullet_03";
        public static string Projectile_prj_RetroBullet_04 = "prj_RetroBullet_04";
        public static string Projectile_prj_RetroBullet_05 = "prj_RetroBullet_05";
        /// <summary>
        /// prj_RetroBullet_101 is the only three-digit suffix in the group. An ordinal sort places
        /// it after prj_RetroBullet_05, since every "_0" key sorts before "_1".
        /// </summary>
        public static string Projectile_prj_RetroBullet_101 = "prj_RetroBullet_101";
        public static string Projectile_prj_RussianBullet_01 = "prj_RussianBullet_01";
        /// <summary>
        /// Both keys spell the word "Poision". The ObjectPool keys spell it op_Poison_Gas_01, so
        /// swapping prefixes between the groups gives undefined strings in both directions.
        /// </summary>
        public static string Projectile_prj_PoisionGas_01 = "prj_PoisionGas_01";
        public static string Projectile_prj_PoisionGas_02 = "prj_PoisionGas_02";
        public static string Projectile_prj_FlameFloor_01 = "prj_FlameFloor_01";
        public static string Projectile_prj_Trash_Slippery_01 = "prj_Trash_Slippery_01";
        public static string Projectile_prj_Trash_Sticky_01 = "prj_Trash_Sticky_01";
        public static string Projectile_prj_Trash_Bomb_01 = "prj_Trash_Bomb_01";
        public static string Projectile_prj_HeineBeer_Bomb_01 = "prj_HeineBeer_Bomb_01";
        public static string Projectile_prj_BigHazard_Bomb_01 = "prj_BigHazard_Bomb_01";
        /// <summary>
        /// Six "prj_Missile_" keys follow, without number suffixes. prj_Missile_ActiveItem has no
        /// BasicWeapon key of the same form.
        /// </summary>
        public static string Projectile_prj_Missile_Forward = "prj_Missile_Forward";
        public static string Projectile_prj_Missile_CoffeeDonut = "prj_Missile_CoffeeDonut";
        public static string Projectile_prj_Missile_TrooperS = "prj_Missile_TrooperS";
        public static string Projectile_prj_Missile_Potato = "prj_Missile_Potato";
        public static string Projectile_prj_Missile_RussianRoulette = "prj_Missile_RussianRoulette";
        public static string Projectile_prj_Missile_ActiveItem = "prj_Missile_ActiveItem";
        public static string Projectile_prj_Bomb_Tibbers = "prj_Bomb_Tibbers";
        public static string Projectile_prj_Bomb_Chicken = "prj_Bomb_Chicken";
        public static string Projectile_prj_DesertVan_Bomb = "prj_DesertVan_Bomb";
        /// <summary>
        /// prj_Turret_AutoAttack_01 and _02 are the two numbered turret keys; the pooled
        /// op_AutoAttack_Bullet_01 shares only the word AutoAttack.
        /// </summary>
        public static string Projectile_prj_Turret_AutoAttack_01 = "prj_Turret_AutoAttack_01";
        public static string Projectile_prj_Turret_AutoAttack_02 = "prj_Turret_AutoAttack_02";
        public static string Projectile_prj_HC_Bullet_01 = "prj_HC_Bullet_01";
        public static string Projectile_prj_SF_Laser_Bullet_01 = "prj_SF_Laser_Bullet_01";
        public static string Projectile_prj_HC_BouncingBomb_01 = "prj_HC_BouncingBomb_01";
        public static string Projectile_prj_HC_Sniper_Bullet_01 = "prj_HC_Sniper_Bullet_01";
        /// <summary>
        /// prj_HC_AttackTower_Flame_01 joins "AttackTower", as custom_HC_AttackTower_01 does, while
        /// hsl_Police_Attack_Tower_01 and op_Police_Attack_Tower_01 split it.
        /// </summary>
        public static string Projectile_prj_HC_AttackTower_Flame_01 = "prj_HC_AttackTower_Flame_01";
        public static string Projectile_prj_HC_Meteor_01 = "prj_HC_Meteor_01";

        // Region
        public static string Region_rgn_none = "rgn_none";
        /// <summary>
        /// The Region group has four keys, all in lower case. rgn_sf_01 and rgn_arcade_01 recur in
        /// the Achievement keys ach_region_sf and ach_region_arcade without "_01". No ach_region_
        /// key exists for desert.
        /// </summary>
        public static string Region_rgn_desert_01 = "rgn_desert_01";
        public static string Region_rgn_sf_01 = "rgn_sf_01";
        public static string Region_rgn_arcade_01 = "rgn_arcade_01";

        // Platform
        public static string Platform_plf_none = "plf_none";
        /// <summary>
        /// The Platform group has ten keys. Five of the nine real ones have an Achievement key with
        /// the same tail, as with plf_oasis_live and ach_oasis_live. plf_16bitube is written
        /// ach_16_bitube there, and plf_desert_local_tv, plf_8bit_live and a third platform have no
        /// ach_ key.
        /// </summary>
        public static string Platform_plf_desert_local_tv = "plf_desert_local_tv";
        public static string Platform_plf_oasis_live = "plf_oasis_live";
        public static string Platform_plf_zoofreeca_tv = "plf_zoofreeca_tv";
        public static string Platform_plf_tatooine_tv = "plf_tatooine_tv";
        public static string Platform_plf_trooper_live = "plf_trooper_live";
        public static string Platform_plf_vader_stream = "plf_vader_stream";
        public static string Platform_plf_8bit_live = "plf_8bit_live";
        public static string Platform_plf_16bitube = "plf_16bitube";
        public static string Platform_plf_atarrii_tv = "plf_atarrii_tv";

        // SEQSet
        public static string SEQSet_seqset_none = "seqset_none";
        /// <summary>
        /// The SEQSet group has nine keys. It lists themes in the order classic, nature, sushi,
        /// rainbow, sf, golden, arcade, christmas, and StudioEquipment follows that order. SEQSet
        /// writes "classic" and "sf", while StudioEquipment writes "classic_b" and "sfb".
        /// </summary>
        public static string SEQSet_seqset_classic = "seqset_classic";
        public static string SEQSet_seqset_nature = "seqset_nature";
        public static string SEQSet_seqset_sushi = "seqset_sushi";
        public static string SEQSet_seqset_rainbow = "seqset_rainbow";
        public static string SEQSet_seqset_sf = "seqset_sf";
        public static string SEQSet_seqset_golden = "seqset_golden";
        public static string SEQSet_seqset_arcade = "seqset_arcade";
        public static string SEQSet_seqset_christmas = "seqset_christmas";

        // StudioEquipment
        public static string StudioEquipment_seq_none = "seq_none";
        /// <summary>
        /// The StudioEquipment group has 81 keys: seq_none and ten pieces times eight themes, each
        /// named "seq_" + piece + "_" + theme + "_01". For piece chair and theme sfb this gives
        /// seq_chair_sfb_01. The material keys come first, and they have no ObjectPool counterpart.
        /// </summary>
        public static string StudioEquipment_seq_material_classic_b_01 = "seq_material_classic_b_01";
        public static string StudioEquipment_seq_material_nature_01 = "seq_material_nature_01";
        public static string StudioEquipment_seq_material_sushi_01 = "seq_material_sushi_01";
        public static string StudioEquipment_seq_material_rainbow_01 = "seq_material_rainbow_01";
        public static string StudioEquipment_seq_material_sfb_01 = "seq_material_sfb_01";
        public static string StudioEquipment_seq_material_golden_01 = "seq_material_golden_01";
        public static string StudioEquipment_seq_material_arcade_01 = "seq_material_arcade_01";
        public static string StudioEquipment_seq_material_christmas_01 = "seq_material_christmas_01";
        /// <summary>
        /// Cabinet keys start the eight-key blocks of physical pieces. Every block lists the themes
        /// in the same order, so the nth key of each block carries the same theme.
        /// </summary>
        public static string StudioEquipment_seq_cabinet_classic_b_01 = "seq_cabinet_classic_b_01";
        public static string StudioEquipment_seq_cabinet_nature_01 = "seq_cabinet_nature_01";
        public static string StudioEquipment_seq_cabinet_sushi_01 = "seq_cabinet_sushi_01";
        public static string StudioEquipment_seq_cabinet_rainbow_01 = "seq_cabinet_rainbow_01";
        public static string StudioEquipment_seq_cabinet_sfb_01 = "seq_cabinet_sfb_01";
        public static string StudioEquipment_seq_cabinet_golden_01 = "seq_cabinet_golden_01";
        public static string StudioEquipment_seq_cabinet_arcade_01 = "seq_cabinet_arcade_01";
        public static string StudioEquipment_seq_cabinet_christmas_01 = "seq_cabinet_christmas_01";
        public static string StudioEquipment_seq_camera_classic_b_01 = "seq_camera_classic_b_01";
        public static string StudioEquipment_seq_camera_nature_01 = "seq_camera_nature_01";
        public static string StudioEquipment_seq_camera_sushi_01 = "seq_camera_sushi_01";
        public static string StudioEquipment_seq_camera_rainbow_01 = "seq_camera_rainbow_01";
        public static string StudioEquipment_seq_camera_sfb_01 = "seq_camera_sfb_01";
        public static string StudioEquipment_seq_camera_golden_01 = "seq_camera_golden_01";
        public static string StudioEquipment_seq_camera_arcade_01 = "seq_camera_arcade_01";
        public static string StudioEquipment_seq_camera_christmas_01 = "seq_camera_christmas_01";
        public static string StudioEquipment_seq_chair_classic_b_01 = "seq_chair_classic_b_01";
        public static string StudioEquipment_seq_chair_nature_01 = "seq_chair_nature_01";
        public static string StudioEquipment_seq_chair_sushi_01 = "seq_chair_sushi_01";
        public static string StudioEquipment_seq_chair_rainbow_01 = "seq_chair_rainbow_01";
        public static string StudioEquipment_seq_chair_sfb_01 = "seq_chair_sfb_01";
        public static string StudioEquipment_seq_chair_golden_01 = "seq_chair_golden_01";
        public static string StudioEquipment_seq_chair_arcade_01 = "seq_chair_arcade_01";
        public static string StudioEquipment_seq_chair_christmas_01 = "seq_chair_christmas_01";
        public static string StudioEquipment_seq_desk_classic_b_01 = "seq_desk_classic_b_01";
        public static string StudioEquipment_seq_desk_nature_01 = "seq_desk_nature_01";
        public static string StudioEquipment_seq_desk_sushi_01 = "seq_desk_sushi_01";
        public static string StudioEquipment_seq_desk_rainbow_01 = "seq_desk_rainbow_01";
        public static string StudioEquipment_seq_desk_sfb_01 = "seq_desk_sfb_01";
        public static string StudioEquipment_seq_desk_golden_01 = "seq_desk_golden_01";
        public static string StudioEquipment_seq_desk_arcade_01 = "seq_desk_arcade_01";
        public static string StudioEquipment_seq_desk_christmas_01 = "seq_desk_christmas_01";
        public static string StudioEquipment_seq_light_classic_b_01 = "seq_light_classic_b_01";
        public static string StudioEquipment_seq_light_nature_01 = "seq_light_nature_01";
        public static string StudioEquipment_seq_light_sushi_01 = "seq_light_sushi_01";
        public static string StudioEquipment_seq_light_rainbow_01 = "seq_light_rainbow_01";
        public static string StudioEquipment_seq_light_sfb_01 = "seq_light_sfb_01";
        public static string StudioEquipment_seq_light_golden_01 = "seq_light_golden_01";
        public static string StudioEquipment_seq_light_arcade_01 = "seq_light_arcade_01";
        public static string StudioEquipment_seq_light_christmas_01 = "seq_light_christmas_01";
        /// <summary>
        /// The mic keys are lower case here, while the ObjectPool keys write "MIC", as in
        /// op_MIC_Nature_01; only a case-insensitive compare matches the word across groups.
        /// </summary>
        public static string StudioEquipment_seq_mic_classic_b_01 = "seq_mic_classic_b_01";
        public static string StudioEquipment_seq_mic_nature_01 = "seq_mic_nature_01";
        public static string StudioEquipment_seq_mic_sushi_01 = "seq_mic_sushi_01";
        public static string StudioEquipment_seq_mic_rainbow_01 = "seq_mic_rainbow_01";
        public static string StudioEquipment_seq_mic_sfb_01 = "seq_mic_sfb_01";
        public static string StudioEquipment_seq_mic_golden_01 = "seq_mic_golden_01";
        public static string StudioEquipment_seq_mic_arcade_01 = "seq_mic_arcade_01";
        public static string StudioEquipment_seq_mic_christmas_01 = "seq_mic_christmas_01";
        public static string StudioEquipment_seq_monitor_classic_b_01 = "seq_monitor_classic_b_01";
        public static string StudioEquipment_seq_monitor_nature_01 = "seq_monitor_nature_01";
        public static string StudioEquipment_seq_monitor_sushi_01 = "seq_monitor_sushi_01";
        public static string StudioEquipment_seq_monitor_rainbow_01 = "seq_monitor_rainbow_01";
        public static string StudioEquipment_seq_monitor_sfb_01 = "seq_monitor_sfb_01";
        public static string StudioEquipment_seq_monitor_golden_01 = "seq_monitor_golden_01";
        public static string StudioEquipment_seq_monitor_arcade_01 = "seq_monitor_arcade_01";
        public static string StudioEquipment_seq_monitor_christmas_01 = "seq_monitor_christmas_01";
        public static string StudioEquipment_seq_pc_classic_b_01 = "seq_pc_classic_b_01";
        public static string StudioEquipment_seq_pc_nature_01 = "seq_pc_nature_01";
        public static string StudioEquipment_seq_pc_sushi_01 = "seq_pc_sushi_01";
        public static string StudioEquipment_seq_pc_rainbow_01 = "seq_pc_rainbow_01";
        public static string StudioEquipment_seq_pc_sfb_01 = "seq_pc_sfb_01";
        public static string StudioEquipment_seq_pc_golden_01 = "seq_pc_golden_01";
        public static string StudioEquipment_seq_pc_arcade_01 = "seq_pc_arcade_01";
        public static string StudioEquipment_seq_pc_christmas_01 = "seq_pc_christmas_01";
        /// <summary>
        /// The speaker block is the last in the group and has one key per theme, where ObjectPool
        /// has separate _L and _R keys.
        /// </summary>
        public static string StudioEquipment_seq_speaker_classic_b_01 = "seq_speaker_classic_b_01";
        public static string StudioEquipment_seq_speaker_nature_01 = "seq_speaker_nature_01";
        public static string StudioEquipment_seq_speaker_sushi_01 = "seq_speaker_sushi_01";
        public static string StudioEquipment_seq_speaker_rainbow_01 = "seq_speaker_rainbow_01";
        public static string StudioEquipment_seq_speaker_sfb_01 = "seq_speaker_sfb_01";
        public static string StudioEquipment_seq_speaker_golden_01 = "seq_speaker_golden_01";
        public static string StudioEquipment_seq_speaker_arcade_01 = "seq_speaker_arcade_01";
        public static string StudioEquipment_seq_speaker_christmas_01 = "seq_speaker_christmas_01";

        // SEQUpgrade
        public static string SEQUpgrade_sequ_none = "sequ_none";
        /// <summary>
        /// The SEQUpgrade group has 18 keys. Several pair a base word with "_inc", "_dec", "_max"
        /// or "_bonus", but these are text only, and nothing here links one key to another.
        /// </summary>
        public static string SEQUpgrade_sequ_commission = "sequ_commission";
        public static string SEQUpgrade_sequ_initial_viewer = "sequ_initial_viewer";
        public static string SEQUpgrade_sequ_viewer_max = "sequ_viewer_max";
        public static string SEQUpgrade_sequ_initial_viewer_inc = "sequ_initial_viewer_inc";
        public static string SEQUpgrade_sequ_viewer_inc = "sequ_viewer_inc";
        public static string SEQUpgrade_sequ_damage_dec = "sequ_damage_dec";
        public static string SEQUpgrade_sequ_damage_inc = "sequ_damage_inc";
        public static string SEQUpgrade_sequ_health_max = "sequ_health_max";
        public static string SEQUpgrade_sequ_health_regen = "sequ_health_regen";
        public static string SEQUpgrade_sequ_skill_max = "sequ_skill_max";
        public static string SEQUpgrade_sequ_skill_duration = "sequ_skill_duration";
        public static string SEQUpgrade_sequ_skill_regen = "sequ_skill_regen";
        public static string SEQUpgrade_sequ_like_gain = "sequ_like_gain";
        public static string SEQUpgrade_sequ_like_bonus = "sequ_like_bonus";
        public static string SEQUpgrade_sequ_reaction_inc = "sequ_reaction_inc";
        public static string SEQUpgrade_sequ_reaction_bonus = "sequ_reaction_bonus";
        /// <summary>
        /// sequ_af_condition_inc contains "af_", the prefix of the ActionFeedback values, but it is
        /// a separate string that StartsWith("af_") does not match.
        /// </summary>
        public static string SEQUpgrade_sequ_af_condition_inc = "sequ_af_condition_inc";

        // InGameChat
        public static string InGameChat_chat_none = "chat_none";
        /// <summary>
        /// InGameChat has 18 keys: thirteen "chat_af_" keys from here, three "chat_cm_" keys and
        /// chat_star_reward. Their words do not equal "chat_" plus an ActionFeedback key:
        /// af_damage_fire sits against chat_af_stunt_damage_flame.
        /// </summary>
        public static string InGameChat_chat_af_attention_nearmiss = "chat_af_attention_nearmiss";
        public static string InGameChat_chat_af_stunt_damage_flame = "chat_af_stunt_damage_flame";
        public static string InGameChat_chat_af_stunt_damage_explosion = "chat_af_stunt_damage_explosion";
        public static string InGameChat_chat_af_stunt_damage_poison = "chat_af_stunt_damage_poison";
        public static string InGameChat_chat_af_stunt_damage_crash = "chat_af_stunt_damage_crash";
        public static string InGameChat_chat_af_stunt_jump_distance = "chat_af_stunt_jump_distance";
        public static string InGameChat_chat_af_stunt_pass_trap = "chat_af_stunt_pass_trap";
        public static string InGameChat_chat_af_destruction_bomb = "chat_af_destruction_bomb";
        public static string InGameChat_chat_af_destruction_env = "chat_af_destruction_env";
        public static string InGameChat_chat_af_destruction_tree = "chat_af_destruction_tree";
        public static string InGameChat_chat_af_destruction_fence = "chat_af_destruction_fence";
        /// <summary>
        /// The two eliminate keys use "eliminate", while ActionFeedback writes "kill", as in
        /// af_kill_police. ActionFeedback's af_kill_citizen has no chat key, and
        /// chat_af_hero_eliminate_hostile_citizen is the only chat key containing "citizen".
        /// </summary>
        public static string InGameChat_chat_af_crime_eliminate_police = "chat_af_crime_eliminate_police";
        public static string InGameChat_chat_af_hero_eliminate_hostile_citizen = "chat_af_hero_eliminate_hostile_citizen";
        /// <summary>
        /// The three police warning keys differ only by low, mid and high. An ordinal sort gives
        /// high, low, mid, so sorted order does not follow these levels.
        /// </summary>
        public static string InGameChat_chat_cm_police_warning_low = "chat_cm_police_warning_low";
        public static string InGameChat_chat_cm_police_warning_mid = "chat_cm_police_warning_mid";
        public static string InGameChat_chat_cm_police_warning_high = "chat_cm_police_warning_high";
        public static string InGameChat_chat_star_reward = "chat_star_reward";

        // HostileCitizen
        public static string HostileCitizen_hsl_none = "hsl_none";
        /// <summary>
        /// The HostileCitizen group has ten keys: hsl_none and nine police keys with the same words
        /// as the op_Police_ keys, except "PatrolCar", which op_ splits.
        /// </summary>
        public static string HostileCitizen_hsl_Police_PatrolCar_01 = "hsl_Police_PatrolCar_01";
        public static string HostileCitizen_hsl_Police_Hummer_01 = "hsl_Police_Hummer_01";
        public static string HostileCitizen_hsl_Police_Debuff_01 = "hsl_Police_Debuff_01";
        public static string HostileCitizen_hsl_Police_Bulldozer_01 = "hsl_Police_Bulldozer_01";
        public static string HostileCitizen_hsl_Police_Attack_Tower_01 = "hsl_Police_Attack_Tower_01";
        public static string HostileCitizen_hsl_Police_Attack_Tower_02 = "hsl_Police_Attack_Tower_02";
        public static string HostileCitizen_hsl_Police_Parachute_01 = "hsl_Police_Parachute_01";
        /// <summary>
        /// Helicopter_02 is listed before Helicopter_01 here and in DailyMission. The written order
        /// of fields sets only the order in which the static initializers run, not any order of the
        /// keys.
        /// </summary>
        public static string HostileCitizen_hsl_Police_Helicopter_02 = "hsl_Police_Helicopter_02";
        public static string HostileCitizen_hsl_Police_Helicopter_01 = "hsl_Police_Helicopter_01";

        // HCSpawn
        public static string HCSpawn_hcspw_1 = "hcspw_1";
        public static string HCSpawn_hcspw_2 = "hcspw_2";
        public static string HCSpawn_hcspw_3 = "hcspw_3";
        public static string HCSpawn_hcspw_4 = "hcspw_4";
        public static string HCSpawn_hcspw_5 = "hcspw_5";
        public static string HCSpawn_hcspw_6 = "hcspw_6";

        // Trap
        public static string Trap_trap_none = "trap_none";
        /// <summary>
        /// The Trap group has 20 keys. trap_Grinder_01 to _03 are plain, while
        /// trap_Junkyard_Grinder_01 carries the area word; StartsWith("trap_Grinder_") matches only
        /// the three plain ones.
        /// </summary>
        public static string Trap_trap_Grinder_01 = "trap_Grinder_01";
        public static string Trap_trap_Grinder_02 = "trap_Grinder_02";
        public static string Trap_trap_Grinder_03 = "trap_Grinder_03";
        public static string Trap_trap_GasCanister_01 = "trap_GasCanister_01";
        public static string Trap_trap_GasPipe_01 = "trap_GasPipe_01";
        public static string Trap_trap_Mine_01 = "trap_Mine_01";
        /// <summary>
        /// No ObjectPool key contains "Spike", so trap_Spike_01 has no op_ key of a similar name,
        /// unlike most trap keys.
        /// </summary>
        public static string Trap_trap_Spike_01 = "trap_Spike_01";
        public static string Trap_trap_RisingBollard_01 = "trap_RisingBollard_01";
        /// <summary>
        /// Two junkyard flame traps are defined here, but only op_Junkyard_Flame_01 exists in
        /// ObjectPool.
        /// </summary>
        public static string Trap_trap_Junkyard_Flame_01 = "trap_Junkyard_Flame_01";
        public static string Trap_trap_Junkyard_Flame_02 = "trap_Junkyard_Flame_02";
        public static string Trap_trap_Junkyard_Grinder_01 = "trap_Junkyard_Grinder_01";
        public static string Trap_trap_Junkyard_RingTire_01 = "trap_Junkyard_RingTire_01";
        public static string Trap_trap_Desert_RingSun_01 = "trap_Desert_RingSun_01";
        public static string Trap_trap_Spider_Mine_01 = "trap_Spider_Mine_01";
        /// <summary>
        /// The five "trap_SF_" keys match the op_SF_ trap keys after their prefixes,
        /// "SF_ForceField_01" in both.
        /// </summary>
        public static string Trap_trap_SF_ForceField_01 = "trap_SF_ForceField_01";
        public static string Trap_trap_SF_SlowField_01 = "trap_SF_SlowField_01";
        public static string Trap_trap_SF_LaserTower_01 = "trap_SF_LaserTower_01";
        public static string Trap_trap_SF_LaserTower_02 = "trap_SF_LaserTower_02";
        public static string Trap_trap_SF_ExplosionSwitch_01 = "trap_SF_ExplosionSwitch_01";

        // MapItem
        public static string MapItem_mitm_none = "mitm_none";
        /// <summary>
        /// The MapItem group has 13 keys. Its twelve real keys match the op_FloatingItem_ keys
        /// after the prefix, as shown at that run.
        /// </summary>
        public static string MapItem_mitm_Health_01 = "mitm_Health_01";
        public static string MapItem_mitm_Ammo_01 = "mitm_Ammo_01";
        public static string MapItem_mitm_Like_01 = "mitm_Like_01";
        public static string MapItem_mitm_Like_02 = "mitm_Like_02";
        public static string MapItem_mitm_Like_03 = "mitm_Like_03";
        public static string MapItem_mitm_Star_01 = "mitm_Star_01";
        public static string MapItem_mitm_Star_02 = "mitm_Star_02";
        public static string MapItem_mitm_Star_03 = "mitm_Star_03";
        public static string MapItem_mitm_Explosion_01 = "mitm_Explosion_01";
        public static string MapItem_mitm_Viewer_01 = "mitm_Viewer_01";
        public static string MapItem_mitm_Viewer_02 = "mitm_Viewer_02";
        public static string MapItem_mitm_Viewer_03 = "mitm_Viewer_03";

        // ActionFeedback
        public static string ActionFeedback_af_none = "af_none";
        /// <summary>
        /// ActionFeedback has 15 keys, all "af_" + words. af_damage_fire uses "fire", while the
        /// DailyMission damage key uses "flame" and the chat key "flame" as well.
        /// </summary>
        public static string ActionFeedback_af_nearmiss = "af_nearmiss";
        public static string ActionFeedback_af_damage_fire = "af_damage_fire";
        public static string ActionFeedback_af_damage_explosion = "af_damage_explosion";
        public static string ActionFeedback_af_damage_poison = "af_damage_poison";
        public static string ActionFeedback_af_damage_crash = "af_damage_crash";
        public static string ActionFeedback_af_pass_trap = "af_pass_trap";
        public static string ActionFeedback_af_jump_distance = "af_jump_distance";
        public static string ActionFeedback_af_destruction_bomb = "af_destruction_bomb";
        public static string ActionFeedback_af_destruction_tree = "af_destruction_tree";
        public static string ActionFeedback_af_destruction_env = "af_destruction_env";
        public static string ActionFeedback_af_destruction_fence = "af_destruction_fence";
        /// <summary>
        /// Three kill keys end the group. af_kill_hostile_citizen contains af_kill_citizen's words
        /// but is not an extension of that string, since "hostile_" sits between "kill_" and
        /// "citizen".
        /// </summary>
        public static string ActionFeedback_af_kill_police = "af_kill_police";
        public static string ActionFeedback_af_kill_citizen = "af_kill_citizen";
        public static string ActionFeedback_af_kill_hostile_citizen = "af_kill_hostile_citizen";

        // DailyMission
        public static string DailyMission_dm_none = "dm_none";
        /// <summary>
        /// The DailyMission group has 38 keys: 25 "dm_target_" keys, then three result, five damage
        /// and four driving keys. The targets run four broad ones, eight citizens, four tree
        /// entries and nine police.
        /// </summary>
        public static string DailyMission_dm_target_citizen = "dm_target_citizen";
        public static string DailyMission_dm_target_police = "dm_target_police";
        public static string DailyMission_dm_target_tree = "dm_target_tree";
        public static string DailyMission_dm_target_fence = "dm_target_fence";
        /// <summary>
        /// The eight citizen targets use lower-case words with "_01" or "_02", and each matches an
        /// op_PC_ tail when case is ignored, except lama, which op_PC_SF_Lama_01 writes with "SF_".
        /// </summary>
        public static string DailyMission_dm_target_citizen_lama_01 = "dm_target_citizen_lama_01";
        public static string DailyMission_dm_target_citizen_cowboy_01 = "dm_target_citizen_cowboy_01";
        public static string DailyMission_dm_target_citizen_girl_01 = "dm_target_citizen_girl_01";
        public static string DailyMission_dm_target_citizen_baddude_01 = "dm_target_citizen_baddude_01";
        public static string DailyMission_dm_target_citizen_blackman_01 = "dm_target_citizen_blackman_01";
        public static string DailyMission_dm_target_citizen_gunman_01 = "dm_target_citizen_gunman_01";
        public static string DailyMission_dm_target_citizen_gunman_02 = "dm_target_citizen_gunman_02";
        public static string DailyMission_dm_target_citizen_wizard_01 = "dm_target_citizen_wizard_01";
        /// <summary>
        /// The four tree targets end in a word with no number: pot, carstack, tirestack, bone. No
        /// ObjectPool key ends in these words without "_01" or "_02".
        /// </summary>
        public static string DailyMission_dm_target_tree_pot = "dm_target_tree_pot";
        public static string DailyMission_dm_target_tree_carstack = "dm_target_tree_carstack";
        public static string DailyMission_dm_target_tree_tirestack = "dm_target_tree_tirestack";
        public static string DailyMission_dm_target_tree_bone = "dm_target_tree_bone";
        /// <summary>
        /// The nine police targets join words fully in lower case, as in
        /// dm_target_police_attacktower_01, and list Helicopter_02 before _01 as HostileCitizen
        /// does.
        /// </summary>
        public static string DailyMission_dm_target_police_patrolcar_01 = "dm_target_police_patrolcar_01";
        public static string DailyMission_dm_target_police_hummer_01 = "dm_target_police_hummer_01";
        public static string DailyMission_dm_target_police_debuff_01 = "dm_target_police_debuff_01";
        public static string DailyMission_dm_target_police_bulldozer_01 = "dm_target_police_bulldozer_01";
        public static string DailyMission_dm_target_police_attacktower_01 = "dm_target_police_attacktower_01";
        public static string DailyMission_dm_target_police_attacktower_02 = "dm_target_police_attacktower_02";
        public static string DailyMission_dm_target_police_parachute_01 = "dm_target_police_parachute_01";
        public static string DailyMission_dm_target_police_helicopter_02 = "dm_target_police_helicopter_02";
        public static string DailyMission_dm_target_police_helicopter_01 = "dm_target_police_helicopter_01";
        /// <summary>
        /// The three result keys end in viewer, gametime and crimemeter, words not used elsewhere
        /// in the class except "viewer", which also appears in the SEQUpgrade and MapItem keys.
        /// </summary>
        public static string DailyMission_dm_result_viewer = "dm_result_viewer";
        public static string DailyMission_dm_result_gametime = "dm_result_gametime";
        public static string DailyMission_dm_result_crimemeter = "dm_result_crimemeter";
        /// <summary>
        /// Five damage keys follow: total, health, crash, flame and explosion. Only crash and
        /// explosion equal the words in af_damage_crash and af_damage_explosion.
        /// </summary>
        public static string DailyMission_dm_damage_total = "dm_damage_total";
        public static string DailyMission_dm_damage_health = "dm_damage_health";
        public static string DailyMission_dm_damage_crash = "dm_damage_crash";
        public static string DailyMission_dm_damage_flame = "dm_damage_flame";
        public static string DailyMission_dm_damage_explosion = "dm_damage_explosion";
        /// <summary>
        /// The two passtrap keys end in sun and tire, and trap_Desert_RingSun_01 and
        /// trap_Junkyard_RingTire_01 hold those words inside longer names.
        /// </summary>
        public static string DailyMission_dm_driving_passtrap_sun = "dm_driving_passtrap_sun";
        public static string DailyMission_dm_driving_passtrap_tire = "dm_driving_passtrap_tire";
        public static string DailyMission_dm_driving_nearmiss = "dm_driving_nearmiss";
        public static string DailyMission_dm_driving_jumpdistance = "dm_driving_jumpdistance";

        // Achievement
        public static string Achievement_ach_none = "ach_none";
        /// <summary>
        /// The Achievement group has 23 keys, all lower case with underscores, including
        /// ach_first_vehicle_shop and ach_first_moving_mart.
        /// </summary>
        public static string Achievement_ach_first_vehicle_shop = "ach_first_vehicle_shop";
        public static string Achievement_ach_first_moving_mart = "ach_first_moving_mart";
        public static string Achievement_ach_games_3 = "ach_games_3";
        /// <summary>
        /// Six platform achievement keys follow. Five have the same tail as a plf_ key, while
        /// ach_16_bitube puts an underscore between "16" and "bitube" that plf_16bitube lacks.
        /// </summary>
        public static string Achievement_ach_oasis_live = "ach_oasis_live";
        public static string Achievement_ach_zoofreeca_tv = "ach_zoofreeca_tv";
        public static string Achievement_ach_trooper_live = "ach_trooper_live";
        public static string Achievement_ach_vader_stream = "ach_vader_stream";
        public static string Achievement_ach_16_bitube = "ach_16_bitube";
        public static string Achievement_ach_atarrii_tv = "ach_atarrii_tv";
        /// <summary>
        /// Two region achievement keys have no "_01", while the Region keys are rgn_sf_01 and
        /// rgn_arcade_01; the tails differ by that suffix.
        /// </summary>
        public static string Achievement_ach_region_sf = "ach_region_sf";
        public static string Achievement_ach_region_arcade = "ach_region_arcade";
        /// <summary>
        /// Nine vehicle achievement keys split names with underscores: ach_desert_van_01 against
        /// vhc_DesertVan_01. Matching a vehicle needs both lower casing and removing the inner
        /// underscores.
        /// </summary>
        public static string Achievement_ach_desert_van_01 = "ach_desert_van_01";
        public static string Achievement_ach_coconut_01 = "ach_coconut_01";
        public static string Achievement_ach_safari_01 = "ach_safari_01";
        public static string Achievement_ach_space_runner_01 = "ach_space_runner_01";
        public static string Achievement_ach_trooper_s_01 = "ach_trooper_s_01";
        public static string Achievement_ach_vader_v8_01 = "ach_vader_v8_01";
        public static string Achievement_ach_8_bit_01 = "ach_8_bit_01";
        public static string Achievement_ach_16_bit_01 = "ach_16_bit_01";
        public static string Achievement_ach_tari_pack_01 = "ach_tari_pack_01";
        /// <summary>
        /// ach_dm_success_20 and ach_dm_change share "ach_dm_". The digits are only text here.
        /// </summary>
        public static string Achievement_ach_dm_success_20 = "ach_dm_success_20";
        public static string Achievement_ach_dm_change = "ach_dm_change";

        // DefaultUserName
        public static string DefaultUserName_dun_01 = "dun_01";
        /// <summary>
        /// DefaultUserName has 100 keys, dun_01 to dun_100, and no "none" key. Each is "dun_" plus
        /// the number padded to at least two digits: 7 gives dun_07, 100 gives dun_100, the same
        /// result as formatting with "D2".
        /// </summary>
        public static string DefaultUserName_dun_02 = "dun_02";
        public static string DefaultUserName_dun_03 = "dun_03";
        public static string DefaultUserName_dun_04 = "dun_04";
        public static string DefaultUserName_dun_05 = "dun_05";
        public static string DefaultUserName_dun_06 = "dun_06";
        public static string DefaultUserName_dun_07 = "dun_07";
        public static string DefaultUserName_dun_08 = "dun_08";
        public static string DefaultUserName_dun_09 = "dun_09";
        public static string DefaultUserName_dun_10 = "dun_10";
        public static string DefaultUserName_dun_11 = "dun_11";
        public static string DefaultUserName_dun_12 = "dun_12";
        public static string DefaultUserName_dun_13 = "dun_13";
        public static string DefaultUserName_dun_14 = "dun_14";
        public static string DefaultUserName_dun_15 = "dun_15";
        public static string DefaultUserName_dun_16 = "dun_16";
        public static string DefaultUserName_dun_17 = "dun_17";
        public static string DefaultUserName_dun_18 = "dun_18";
        public static string DefaultUserName_dun_19 = "dun_19";
        public static string DefaultUserName_dun_20 = "dun_20";
        public static string DefaultUserName_dun_21 = "dun_21";
        public static string DefaultUserName_dun_22 = "dun_22";
        public static string DefaultUserName_dun_23 = "dun_23";
        public static string DefaultUserName_dun_24 = "dun_24";
        public static string DefaultUserName_dun_25 = "dun_25";
        public static string DefaultUserName_dun_26 = "dun_26";
        public static string DefaultUserName_dun_27 = "dun_27";
        public static string DefaultUserName_dun_28 = "dun_28";
        public static string DefaultUserName_dun_29 = "dun_29";
        public static string DefaultUserName_dun_30 = "dun_30";
        public static string DefaultUserName_dun_31 = "dun_31";
        public static string DefaultUserName_dun_32 = "dun_32";
        public static string DefaultUserName_dun_33 = "dun_33";
        public static string DefaultUserName_dun_34 = "dun_34";
        public static string DefaultUserName_dun_35 = "dun_35";
        public static string DefaultUserName_dun_36 = "dun_36";
        public static string DefaultUserName_dun_37 = "dun_37";
        public static string DefaultUserName_dun_38 = "dun_38";
        public static string DefaultUserName_dun_39 = "dun_39";
        public static string DefaultUserName_dun_40 = "dun_40";
        public static string DefaultUserName_dun_41 = "dun_41";
        public static string DefaultUserName_dun_42 = "dun_42";
        public static string DefaultUserName_dun_43 = "dun_43";
        public static string DefaultUserName_dun_44 = "dun_44";
        public static string DefaultUserName_dun_45 = "dun_45";
        public static string DefaultUserName_dun_46 = "dun_46";
        public static string DefaultUserName_dun_47 = "dun_47";
        public static string DefaultUserName_dun_48 = "dun_48";
        public static string DefaultUserName_dun_49 = "dun_49";
        public static string DefaultUserName_dun_50 = "dun_50";
        public static string DefaultUserName_dun_51 = "dun_51";
        public static string DefaultUserName_dun_52 = "dun_52";
        public static string DefaultUserName_dun_53 = "dun_53";
        public static string DefaultUserName_dun_54 = "dun_54";
        public static string DefaultUserName_dun_55 = "dun_55";
        public static string DefaultUserName_dun_56 = "dun_56";
        public static string DefaultUserName_dun_57 = "dun_57";
        public static string DefaultUserName_dun_58 = "dun_58";
        public static string DefaultUserName_dun_59 = "dun_59";
        public static string DefaultUserName_dun_60 = "dun_60";
        public static string DefaultUserName_dun_61 = "dun_61";
        public static string DefaultUserName_dun_62 = "dun_62";
        public static string DefaultUserName_dun_63 = "dun_63";
        public static string DefaultUserName_dun_64 = "dun_64";
        public static string DefaultUserName_dun_65 = "dun_65";
        public static string DefaultUserName_dun_66 = "dun_66";
        public static string DefaultUserName_dun_67 = "dun_67";
        public static string DefaultUserName_dun_68 = "dun_68";
        public static string DefaultUserName_dun_69 = "dun_69";
        public static string DefaultUserName_dun_70 = "dun_70";
        public static string DefaultUserName_dun_71 = "dun_71";
        public static string DefaultUserName_dun_72 = "dun_72";
        public static string DefaultUserName_dun_73 = "dun_73";
        public static string DefaultUserName_dun_74 = "dun_74";
        public static string DefaultUserName_dun_75 = "dun_75";
        public static string DefaultUserName_dun_76 = "dun_76";
        public static string DefaultUserName_dun_77 = "dun_77";
        public static string DefaultUserName_dun_78 = "dun_78";
        public static string DefaultUserName_dun_79 = "dun_79";
        public static string DefaultUserName_dun_80 = "dun_80";
        public static string DefaultUserName_dun_81 = "dun_81";
        public static string DefaultUserName_dun_82 = "dun_82";
        public static string DefaultUserName_dun_83 = "dun_83";
        public static string DefaultUserName_dun_84 = "dun_84";
        public static string DefaultUserName_dun_85 = "dun_85";
        public static string DefaultUserName_dun_86 = "dun_86";
        public static string DefaultUserName_dun_87 = "dun_87";
        public static string DefaultUserName_dun_88 = "dun_88";
        public static string DefaultUserName_dun_89 = "dun_89";
        public static string DefaultUserName_dun_90 = "dun_90";
        public static string DefaultUserName_dun_91 = "dun_91";
        public static string DefaultUserName_dun_92 = "dun_92";
        public static string DefaultUserName_dun_93 = "dun_93";
        public static string DefaultUserName_dun_94 = "dun_94";
        public static string DefaultUserName_dun_95 = "dun_95";
        public static string DefaultUserName_dun_96 = "dun_96";
        public static string DefaultUserName_dun_97 = "dun_97";
        public static string DefaultUserName_dun_98 = "dun_98";
        public static string DefaultUserName_dun_99 = "dun_99";
        /// <summary>
        /// dun_100 is the only three-digit key. An ordinal sort puts it after dun_10 and before
        /// dun_11, so sorting these keys as strings breaks numeric order at this one.
        /// </summary>
        public static string DefaultUserName_dun_100 = "dun_100";

        // Custom
        public static string Custom_custom_none = "custom_none";
        /// <summary>
        /// The Custom group has 16 keys, all starting with "custom_". Most of the rest put a short
        /// part after that prefix, such as HC, PC, EB, OW or Turret.
        /// </summary>
        public static string Custom_custom_HC_AttackTower_01 = "custom_HC_AttackTower_01";
        public static string Custom_custom_HC_AttackTower_02 = "custom_HC_AttackTower_02";
        /// <summary>
        /// The three PC keys equal op_PC_Gunman_01, op_PC_Gunman_02 and op_PC_Wizard_01 after the
        /// prefix. The other five op_PC_ keys have no custom_ key.
        /// </summary>
        public static string Custom_custom_PC_Gunman_01 = "custom_PC_Gunman_01";
        public static string Custom_custom_PC_Gunman_02 = "custom_PC_Gunman_02";
        public static string Custom_custom_PC_Wizard_01 = "custom_PC_Wizard_01";
        /// <summary>
        /// custom_EB_D_Trailer_01 ends in "D_Trailer_01", the same tail as op_D_Trailer_01. No
        /// other Custom key has "EB".
        /// </summary>
        public static string Custom_custom_EB_D_Trailer_01 = "custom_EB_D_Trailer_01";
        /// <summary>
        /// The five "custom_OW_" keys from here share their words with the five BasicWeapon wall
        /// and cage keys, but add "_01" and drop "Wall" or "Cage".
        /// </summary>
        public static string Custom_custom_OW_Golem_01 = "custom_OW_Golem_01";
        public static string Custom_custom_OW_Cube_01 = "custom_OW_Cube_01";
        public static string Custom_custom_OW_Twings_01 = "custom_OW_Twings_01";
        public static string Custom_custom_OW_8Bit_01 = "custom_OW_8Bit_01";
        public static string Custom_custom_OW_Safari_01 = "custom_OW_Safari_01";
        /// <summary>
        /// The two turret keys put "Turret" before the name, while BasicWeapon puts it after;
        /// custom_Turret_Drone_01 uses "Drone" where bw_DroneStar_Turret uses "DroneStar".
        /// </summary>
        public static string Custom_custom_Turret_16Bit_01 = "custom_Turret_16Bit_01";
        public static string Custom_custom_Turret_Drone_01 = "custom_Turret_Drone_01";
        /// <summary>
        /// custom_SF_TimeBomb_01 shares its tail with op_SF_TimeBomb_01, and custom_MagicCircle_01
        /// on the next line shares "MagicCircle" with op_MagicCircle_Death_01 and
        /// bw_JalgaP_MagicCircle.
        /// </summary>
        public static string Custom_custom_SF_TimeBomb_01 = "custom_SF_TimeBomb_01";
        public static string Custom_custom_MagicCircle_01 = "custom_MagicCircle_01";
    }
}
